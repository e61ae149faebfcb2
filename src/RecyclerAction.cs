/*
 * Carries a single RecyclerActionType value in a public field.
 */
using Mothership.Recycler;

internal sealed class RecyclerAction
{
    public RecyclerActionType ActionType;
}
