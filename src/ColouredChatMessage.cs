/*
 * Chat message whose string form is its text behind a SpectatorBorder colour tag, and which
 * reports itself as neither silent nor transient.
 */
using System.Text;

internal sealed class ColouredChatMessage : ChatElement
{
	public ColouredChatMessage(string text) : base(text, null)
	{
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool IsSilent()
	{
		return false;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override bool IsTransient()
	{
		return false;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		// Only an opening colour tag is prepended; nothing is appended after the text.
		stringBuilder.Append(ChatColours.GetColourTag(ChatColours.ChatColour.SpectatorBorder));
		stringBuilder.Append(GetText());
		return stringBuilder.ToString();
	}
}
