internal sealed class ControlSettings
{
}
