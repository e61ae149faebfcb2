using Svelto.ECS;

/// <summary>
/// An entity made of its implementors alone, with no nodes for the engines.
/// </summary>
internal sealed class EntityBuildData : EntityDescriptor
{
	public EntityBuildData(object[] implementors) : base(new INodeBuilder[0], implementors)
	{
	}
}
