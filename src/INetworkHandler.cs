internal interface INetworkHandler
{
	/// <summary>
	/// Values are logged as an int paired with a name string.
	/// </summary>
	void LogValue( string p_name, int p_value );
	void Log( string p_name );
	void Flush();
	void ClearLog();
	void ResetLog();
	/// <summary>
	/// The server whose connection is logged.
	/// </summary>
	void Configure(string host, int port);
}
