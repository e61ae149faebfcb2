using System;
using System.Collections;
using System.Text;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Asks the store for a token for the player; with it, the shop page opens signed in.
/// </summary>
internal sealed class XsollaClient
{
	public const string TokenAddress = "xsolla/token";

	public ITaskRoutine FetchToken(string username, bool viaSteam, ulong steamId, int buildNo, string url, Action<string, string> onToken, Action<Exception> onError)
	{
		return TaskRunner.Instance.Run(RequestToken(username + "\n" + viaSteam + "\n" + steamId + "\n" + buildNo, url, onToken, onError));
	}

	private IEnumerator RequestToken(string signIn, string url, Action<string, string> onToken, Action<Exception> onError)
	{
		WWW request = new WWW(TokenAddress, Encoding.UTF8.GetBytes(signIn));
		yield return request;
		if (request.error != null)
		{
			onError(new Exception(request.error));
		}
		else
		{
			onToken(request.text, url + request.text);
		}
	}
}
