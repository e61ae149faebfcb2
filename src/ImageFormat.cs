/// <summary>
/// Two image encodings; Jpg has underlying value 0 and Png has 1.
/// </summary>
internal enum ImageFormat
{
	Jpg,
	Png
}
