/// <summary>
/// Tells its subscribers the instance id of each object the server spawned.
/// </summary>
internal sealed class ObjectSpawnedDispatcher : Svelto.ECS.Legacy.Dispatcher<ObjectSpawnedDispatcher, int>
{
}
