/// <summary>
/// The obfuscator's call proxy: it forwards to a method hidden behind a key, and that method is
/// not in the repository. Written only so that MachineIdentity compiles.
/// </summary>
internal sealed class ServiceLocator
{
	private static readonly ServiceLocator instance = new ServiceLocator();

	public static ServiceLocator GetInstance()
	{
		return instance;
	}

	public static object GetContext()
	{
		return instance;
	}

	public void Invoke(object context, string key, object[] args)
	{
		throw new System.NotSupportedException(key);
	}
}
