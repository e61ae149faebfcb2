internal interface ScreenStateService
{
}
