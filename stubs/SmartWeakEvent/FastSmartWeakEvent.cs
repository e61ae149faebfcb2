// Stand-in for the SmartWeakEvent library's weak event.
namespace SmartWeakEvent
{
    public sealed class FastSmartWeakEvent<T> where T : class
    {
    }
}
