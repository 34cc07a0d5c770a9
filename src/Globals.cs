//holder of structs and enums
public enum BuildMode
{
	Release,
	Debug
}

public enum ClickState
{
	none,
	down,
	/// <summary>
	/// Button interaction states used by UIButton; selected is set after a release on a button that
	/// has a selected sprite, and disabled makes every handler return false.
	/// </summary>
	selected,	
	disabled,
	over
}

public enum MouseState
{
	none,
	menuScreen,
	gameLevel,
	levelSelect,
	tutorialScreen
}

/// <summary>
/// TutorialScreen reacts on mouse down in Normal mode and on mouse up in Desktop mode.
/// </summary>
public enum PlayMode
{
	Normal,
	Desktop
}
public enum ShowHint
{
	none,
	level_11,
	skiplevel,
	level_38
}

public enum TextJustify
{
	left,
	right,
	center
}

public struct BitmapFontOffset
{
	public int x;
	public int y;
}
