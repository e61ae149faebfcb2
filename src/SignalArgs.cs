internal sealed class SignalArgs
{
}
