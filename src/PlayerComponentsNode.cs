/*
 * Groups a player's stats toggle, avatar, input and connection state for node queries.
 */
using Svelto.ECS;
internal sealed class PlayerComponentsNode : NodeWithID
{
	public IToggleable PlayerStats;
	public PlayerAvatar PlayerAvatar;
	public PlayerInput PlayerInput;
	public ConnectionSettings2 PlayerState;
}
