// The nodes that GameEntityDescriptor gives every entity built with it; no engine reads them.
using Svelto.ECS;

/// <summary>
/// None of these eighteen sealed classes adds a member to NodeWithID, so each differs from the
/// others only in its type.
/// </summary>
internal sealed class cxp : NodeWithID
{
}

internal sealed class bhi : NodeWithID
{
}

internal sealed class bmi : NodeWithID
{
}

internal sealed class bcz : NodeWithID
{
}

internal sealed class ara : NodeWithID
{
}

internal sealed class bit : NodeWithID
{
}

internal sealed class ah : NodeWithID
{
}

internal sealed class dtd : NodeWithID
{
}

internal sealed class tj : NodeWithID
{
}

/// <summary>
/// Because they hold no fields, swapping one for another changes only which type is built, never
/// any stored data.
/// </summary>
internal sealed class dsh : NodeWithID
{
}

internal sealed class cvx : NodeWithID
{
}

internal sealed class dpk : NodeWithID
{
}

internal sealed class cgq : NodeWithID
{
}

internal sealed class xm : NodeWithID
{
}

internal sealed class che : NodeWithID
{
}

internal sealed class app : NodeWithID
{
}

internal sealed class bxu : NodeWithID
{
}

internal sealed class bqm : NodeWithID
{
}
