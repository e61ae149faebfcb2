/// <summary>
/// A piece of a chat line: its text and how the chat treats it.
/// </summary>
internal abstract class ChatElement
{
    private readonly string _text;

    protected ChatElement(string text, object data)
    {
        _text = text;
    }

    public virtual bool IsHidden()
    {
        return false;
    }

    public virtual bool IsReadOnly()
    {
        return false;
    }

    public virtual bool IsSilent()
    {
        return false;
    }

    public virtual bool IsTransient()
    {
        return false;
    }

    protected string GetText()
    {
        return _text;
    }
}
