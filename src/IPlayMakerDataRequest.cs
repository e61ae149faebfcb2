namespace PlayMaker
{
	internal interface IPlayMakerDataRequest
	{
	}
}
