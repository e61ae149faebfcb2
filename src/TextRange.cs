/// <summary>
/// Text string with uint Start and Length fields describing a span of it.
/// </summary>
internal struct TextRange
{
	internal string Text;
	internal uint Start;
	internal uint Length;
}
