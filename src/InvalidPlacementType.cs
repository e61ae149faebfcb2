using System;

/// <summary>
/// Why a cube can't go where the ghost is.
/// </summary>
[Flags]
internal enum InvalidPlacementType
{
	None = 0,
	OutsideGrid = 1,
	NotAligned = 2
}
