/*
 * Responds to a click on the tutorial screen by stopping the tap prompt, fading out and loading
 * level select. A press reaches OnMouseClick once: through OnMouseDown in non-Desktop modes and
 * through OnMouseUp in Desktop mode.
 */
using UnityEngine;

public class TutorialScreen {
	public int tutLevel;
	public Main main;
	
	//local only
	private int 					omdi;
	private UIButton				omdButton;
		
	public TutorialScreen() {
	}
	
	public void Init(Main csMain)
	{
		main = csMain;
	}
	
	public void OnMouseClick(Vector3 vxy)
	{
		tutLevel = main.level;
		main.keepTapping = false;
		main.StopCoroutine("CreateTapNext");
		// Level -5 loads level select with -10 when newGameOrTut is set, stopping music first; it
		// uses 0 otherwise, as do all other levels.
		if(tutLevel == -5)
		{			
			main.cameraFade.FadeOut(1);
			if(main.newGameOrTut) {
				main.StopMusic();
				main.LoadLevelSelect(-10);
			} else if(!main.newGameOrTut) {
				main.LoadLevelSelect(0);
			}
		}
		else
		{
			main.mouseState = MouseState.none;
			main.cameraFade.FadeOut(1);
			main.LoadLevelSelect(0);
		}

	}
		
	public void OnMouseDown(Vector3 vxy)
	{
		if(main.playMode != PlayMode.Desktop)
		{
			OnMouseClick(vxy);
		}
	}
	
	public void OnMouseUp(Vector3 vxy)
	{
		if(main.playMode == PlayMode.Desktop)
		{
			OnMouseClick(vxy);
		}
	}
}
