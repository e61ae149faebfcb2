/// <summary>
/// Six faces, numbered in order from Up as zero to Back as five.
/// </summary>
internal enum CubeFace
{
	Up,
	Down,
	Left,
	Right,
	Front,
	Back
}
