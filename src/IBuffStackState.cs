/// <summary>
/// Holds settable stack index, expiry time, damage per stack and max stacks, plus a
/// DispatchOnSet&lt;bool&gt; for stackable hits.
/// </summary>
internal interface IBuffStackState
{

	int currentStackIndex
	{
		get;
		set;
	}

	float buffStackExpireTime
	{
		get;
		set;
	}

	int buffDamagePerStack
	{
		get;
		set;
	}

	int buffMaxStacks
	{
		get;
		set;
	}

	Svelto.ECS.DispatchOnSet<bool> stackableHit
	{
		get;
	}
}
