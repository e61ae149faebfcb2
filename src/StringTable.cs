internal sealed class StringTable : StringTableBase<StringTable>
{
	/// <summary>
	/// The localised name of a mouse or joystick element, looked up by its Rewired name.
	/// </summary>
	public string GetMouseJoystickString(string elementName)
	{
		return GetString(elementName);
	}
}
