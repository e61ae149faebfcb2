/// <summary>
/// The id of the machine a part belongs to.
/// </summary>
internal interface IMachineIdSource
{
	int __nfa0d2523decc3562ea8feba3();
}
