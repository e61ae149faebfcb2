/// <summary>
/// Four match error codes; as declared, Kicked is 0 and PlatoonMismatch is 3.
/// </summary>
internal enum MatchErrorCode
{
	Kicked,
	ServerFull,
	VersionMismatch,
	PlatoonMismatch
}
