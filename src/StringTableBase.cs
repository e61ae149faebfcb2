/// <summary>
/// One shared table per type, made on first use, that looks up localised text by key.
/// </summary>
internal class StringTableBase<T> where T : StringTableBase<T>, new()
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new T();
			}
			return instance;
		}
	}

	public string GetString(string key)
	{
		return Localization.Get(key);
	}

	public string language
	{
		get { return Localization.language; }
	}

	/// <summary>
	/// The text of key with the text of placeholderKey in it replaced by replacement.
	/// </summary>
	public string GetReplaceString(string key, string placeholderKey, string replacement)
	{
		return GetString(key).Replace(GetString(placeholderKey), replacement);
	}
}
