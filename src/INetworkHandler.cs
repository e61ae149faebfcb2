internal interface INetworkHandler
{
	/// <summary>
	/// Values are logged as an int paired with a name string.
	/// </summary>
	void LogValue( string name, int value );
	void Log( string name );
	void Flush();
	void ClearLog();
	void ResetLog();
	/// <summary>
	/// The server whose connection is logged.
	/// </summary>
	void Configure(string host, int port);
}
