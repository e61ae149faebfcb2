// Stand-in for Svelto.Command: a command runs when executed, and an injectable one first takes
// the value it works on.
namespace Svelto.Command
{
    public interface ICommand
    {
        void Execute();
    }

    public interface IInjectableCommand<T> : ICommand
    {
        ICommand Inject(T dependency);
    }
}

namespace Svelto.Command.Dispatcher
{
    public interface IInjectableCommand : Svelto.Command.ICommand
    {
        Svelto.Command.ICommand Inject(object dependency);
    }
}
