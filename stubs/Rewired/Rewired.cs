// Stand-in for the Rewired input plug-in's controller and mapping types.
namespace Rewired
{
    public enum ControllerType
    {
    }

    public class ControllerMap
    {
    }

    public sealed class ActionElementMap
    {
    }
}
