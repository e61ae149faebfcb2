using System.Collections.Generic;
using RoboCraft.MiniJSON;

/// <summary>
/// The token service's answer, a JSON object: what the code grants ("name") and the token's
/// payload ("payload", itself JSON text).
/// </summary>
internal sealed class TokenResult
{
	private readonly Dictionary<string, object> _answer;

	public TokenResult(string answer)
	{
		_answer = (Dictionary<string, object>)Json.Deserialize(answer);
	}

	public string FriendlyName()
	{
		return (string)_answer["name"];
	}

	public string Payload()
	{
		return (string)_answer["payload"];
	}
}
