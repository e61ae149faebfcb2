/// <summary>
/// Receives one CivilianData value on each call to HandleCivilian.
/// </summary>
internal interface ICivilianHandler
{  
	void HandleCivilian(CivilianData civilian);
}
