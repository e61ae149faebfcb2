// Stand-in for Svelto.Factories: the factory contract that builds GameObjects for the game.
namespace Svelto.Factories
{
    public interface IGameObjectFactory
    {
    }
}
