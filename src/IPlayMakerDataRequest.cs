/*
 * A PlayMaker data request: it takes results of any type and can execute.
 */
namespace PlayMaker
{
	internal interface IPlayMakerDataRequest
	{
		void AssignResults<T>(T results);
		void Execute();
	}
}
