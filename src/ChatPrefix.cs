/// <summary>
/// Chat text element that is always visible and editable, and renders as the default colour tag
/// followed by its text.
/// </summary>
internal sealed class ChatPrefix : ChatElement {
    public ChatPrefix(string text) : base(text, null) {
    }
    public override bool IsHidden() {
        return false;
    }
    public override bool IsReadOnly() {
        return false;
    }
    public override string ToString() {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        // The tag must precede the text so the prefix shows in the default colour.
        builder.Append(ChatColours.GetColourTag(ChatColours.ChatColour.Default));
        builder.Append(GetText());
        return builder.ToString();
    }
}
