using System;
using System.Collections;
using System.Text;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Trades a code the player typed for the token it stands for, on the token web service.
/// </summary>
internal sealed class HoardTokenService
{
	public const string TokenAddress = "hoard/token";

	public void RequestTokenFromCode(string code, Action<TokenResult> onResult, Action onFail)
	{
		TaskRunner.Instance.Run(RequestToken(code, onResult, onFail));
	}

	private IEnumerator RequestToken(string code, Action<TokenResult> onResult, Action onFail)
	{
		WWW request = new WWW(TokenAddress, Encoding.UTF8.GetBytes(code));
		yield return request;
		if (request.error != null)
		{
			onFail();
		}
		else
		{
			onResult(new TokenResult(request.text));
		}
	}
}
