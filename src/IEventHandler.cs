internal interface IEventHandler
{
}
