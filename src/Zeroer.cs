/// <summary>
/// Wipes a local copy of a secret.
/// </summary>
internal static class Zeroer
{
	public static void Zero(ref char value)
	{
		value = '\0';
	}
}
