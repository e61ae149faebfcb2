/// <summary>
/// Returns a cvk value; no setter is declared.
/// </summary>
internal interface ICvkHolder
{
	cvk GetCvk();
}
