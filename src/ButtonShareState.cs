/// <summary>
/// Three share-button states: closed, icon only, or share window open.
/// </summary>
public enum ButtonShareState
{
	isClosed = 0,
	isIcon = 1,
	isShareWindows = 2
}
