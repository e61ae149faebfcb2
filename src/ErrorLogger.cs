using System;
using System.Collections.Generic;

/// <summary>
/// Reports errors for the developers; without an error service they are written to the log.
/// </summary>
internal static class ErrorLogger
{
	public static void Report(Exception exception)
	{
		Utility.Console.LogError(exception.ToString(), false);
	}

	public static void Report(string message, string details, string stackTrace, Dictionary<string, string> data)
	{
		Utility.Console.LogError(message + ": " + details, false);
	}
}
