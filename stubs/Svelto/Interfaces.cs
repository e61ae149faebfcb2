// Stand-ins for the Svelto contracts that the game's interfaces name: commands, entity
// components and dispatchers, service requests, tasks and tickables.
namespace Svelto.Command
{
    public interface ICommand
    {
        void Execute();
    }
}

namespace Svelto.ES.Legacy
{
    public interface IComponent
    {
    }
}

namespace Svelto.ECS.Legacy
{
    public class Dispatcher<TSender, TValue>
    {
    }
}

namespace Svelto.ECS
{
    public class DispatchOnSet<T>
    {
    }

    public class DispatchOnChange<T> : DispatchOnSet<T>
    {
    }
}

namespace Svelto.ServiceLayer
{
    public interface IServiceRequest
    {
        void Execute();
    }

    public interface IServiceRequest<TDependency> : IServiceRequest
    {
    }

    public interface IAnswerOnComplete<TDelegate>
    {
    }

    public sealed class ServiceAnswer
    {
    }
}

namespace Svelto.Tasks
{
    public interface IAbstractTask
    {
    }

    public interface ITask : IAbstractTask
    {
    }

    public interface ITaskRoutine
    {
    }

    public sealed class PausableTask
    {
    }

    public sealed class ParallelTaskCollection
    {
    }
}

namespace Svelto.Ticker.Legacy
{
    public interface ITickableBase
    {
    }

    public interface ITickable : ITickableBase
    {
        void Tick(float deltaSec);
    }
}
