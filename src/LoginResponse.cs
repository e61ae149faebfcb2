internal sealed class LoginResponse
{
}
