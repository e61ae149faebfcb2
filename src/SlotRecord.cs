/// <summary>
/// Plain struct of a name, a zp owner, a count and an active flag.
/// </summary>
internal struct SlotRecord
{
	public string Name;
	public zp Owner;
	public int Count;
	public bool IsActive;
}
