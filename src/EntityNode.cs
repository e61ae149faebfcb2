/*
 * Entity node that carries one ConnectionSettings2 value in its Data field.
 */
using Svelto.ECS;

internal sealed class EntityNode : NodeWithID
{
    public ConnectionSettings2 Data;
}
