using System.Collections.Generic;

/// <summary>
/// The log of the connection to one server: lines and named values gathered until flushed to the
/// console, and only while logging is on.
/// </summary>
internal sealed class NetworkHandler : INetworkHandler
{
	private readonly List<string> _lines = new List<string>();
	private readonly bool _logging;
	private string _server;

	public NetworkHandler(NetworkContext context, bool logging)
	{
		_logging = logging;
	}

	public void Configure(string host, int port)
	{
		_server = host + ":" + port;
	}

	public void LogValue(string p_name, int p_value)
	{
		Log(p_name + " " + p_value);
	}

	public void Log(string p_name)
	{
		if (_logging)
		{
			_lines.Add(p_name);
		}
	}

	public void Flush()
	{
		foreach (string line in _lines)
		{
			Utility.Console.Log(_server + " " + line);
		}
		_lines.Clear();
	}

	public void ClearLog()
	{
		_lines.Clear();
	}

	/// <summary>
	/// Also forgets the server, until Configure names one again.
	/// </summary>
	public void ResetLog()
	{
		_lines.Clear();
		_server = null;
	}
}
