using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Requests to the game's web service.
/// </summary>
internal sealed class WebRequestService
{
	public const string CrateKeysAddress = "web/marketing-crate-keys";

	/// <summary>
	/// Sends the crate keys that a code's payload carries for validation; onDone runs once the
	/// service has answered.
	/// </summary>
	public void ValidateCodeMarketingCrateKeys(Dictionary<string, object> payload, Action onDone)
	{
		TaskRunner.Instance.Run(Send(CrateKeysAddress, JsonSerializer.Serialize(payload), onDone));
	}

	private IEnumerator Send(string address, string body, Action onDone)
	{
		yield return new WWW(address, Encoding.UTF8.GetBytes(body));
		onDone();
	}
}
