/// <summary>
/// Screen sizes shared by the game's classes: the logical play area (screenwidth, screenheight)
/// and the last screen size seen (rscreenwidth, rscreenheight).
/// </summary>
public class GlobalConstants
{
	public int screenwidth;
	public int screenheight;
	public int rscreenwidth;
	public int rscreenheight;
}
