/// <summary>
/// Anchorable UI element that can be set up, anchored to a djt, shown and hidden.
/// </summary>
internal interface IAnchorablePanel : IAnchorableUIElement
{
	void Setup();

	void Anchor(djt p0);

	void Show() ;

	void Hide() ;

}
