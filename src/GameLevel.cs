using UnityEngine;

/// <summary>
/// Routes pointer events of a level and of the finale to Main's buttons: the top bar (menu,
/// reset), the pause menu, and the win and lose screens. Init must run before any event, because
/// main is null until then.
/// </summary>
public class GameLevel
{
	public Main main;
	// Set on every press: true when it landed on a button, so Main does not also tap a piece.
	public bool bOverUIButton;
	int omdi;
	UIButton omdButton;

	public GameLevel()
	{}
	
	public void Init( Main csMain )
	{
		main = csMain;
	}
	
	/// <summary>
	/// The first button hit acts. Leaving the screen empties uiButtons, so the loop ends there.
	/// </summary>
	public void OnMouseClick( Vector3 vxy )
	{
		for(
			omdi = 0;
			omdi < main.uiButtons.Count;
			omdi++)
		{
			omdButton = (UIButton)main.uiButtons[ omdi ];
			if( omdButton.OnMouseUp( vxy ) )
			{
				main.audioSource.PlayOneShot( main.stone );
				switch( omdButton.sName )
				{
				case "menu":
					if( !main.bMenuUp && !main.isMenuAnimating && !main.levelEnded )
					{
						main.StartCoroutine( main.CreateMenu( 1 ) );
					}
					break;
				case "return":
					if( main.bMenuUp && !main.isMenuAnimating )
					{
						main.bMenuUp = false;
						main.StartCoroutine( main.CreateMenu( 2 ) );
					}
					break;
				case "reset":
				case "retry":
					main.levelRetrys++;
					if( main.levelRetrys == 5 )
					{
						main.PostAchievement( "1078827122", "If At First You Don't Succeed - Try a Level 5 Times" );
						if( PlayerPrefs.GetInt( "Hint_SkipLevel", 0 ) == 0 )
						{
							main.showHint = ShowHint.skiplevel;
						}
					}
					LoadScreen( main.level );
					break;
				case "skip":
					if( main.level >= 1 && main.level <= 59 )
					{
						if( main.highestLevel < main.level + 1 )
						{
							main.highestLevel = main.level + 1;
							PlayerPrefs.SetInt( "Highest Level", main.highestLevel );
						}
						LoadScreen( main.level + 1 );
					}
					break;
				case "tryagainafterwinning":
					// A win has already moved level on to the next one.
					LoadScreen( main.level - 1 );
					break;
				case "levelselect":
					// After level 60 is won, level is 61 and the finale comes first; the finale
					// goes back to the world 3 map. Otherwise the map of the level's world, through
					// its code, which plays the world's intro the first time.
					if( main.level == 61 ) LoadScreen( -7 );
					else if( main.level == -7 || main.level >= 41 ) LoadScreen( -30 );
					else if( main.level >= 21 ) LoadScreen( -20 );
					else LoadScreen( -10 );
					break;
				case "mainmenu":
					Time.timeScale = 1;
					main.cameraFade.FadeOut( 1.00f );
					main.EndLevel( Main.levelEndStatus.back );
					break;
				case "crystal":
				case "crystal2":
					PlayerPrefs.SetInt( "CrystalSplashScreen", 1 );
					if( main.crystal ) main.crystal.ActivateUi( CrystalUnityBasic.ActivateUiType.splash );
					break;
				}
				return;
			}
		}
	}
	
	/// <summary>
	/// Time runs again first: the pause menu stops it, and the next screen is started on scaled
	/// time. The win screen's confetti stops with the screen.
	/// </summary>
	void LoadScreen( int whichscreen )
	{
		Time.timeScale = 1;
		main.bConfetti = false;
		main.cameraFade.FadeOut( 1.00f );
		main.LoadLevelSelect( whichscreen );
	}
	
	public void OnMouseDown( Vector3 vxy )
	{
		bOverUIButton = false;
		for(
			omdi = 0;
			omdi < main.uiButtons.Count;
			omdi++)
		{
			omdButton = (UIButton)main.uiButtons[ omdi ];
			if( omdButton.OnMouseDown( vxy ) )
			{
				bOverUIButton = true;
			}
		}
		
		// Non-desktop modes act on press and desktop acts on release, so each mode fires one click
		// per tap.
		if( main.playMode != PlayMode.Desktop )
		{
			OnMouseClick( vxy );
		}
	}
	
	public void OnMouseUp( Vector3 vxy )
	{
		if( main.playMode == PlayMode.Desktop )
		{
			OnMouseClick( vxy );
		}
	}
	
	public void OnMouseMove( Vector3 vxy )
	{
		for(
			omdi = 0;
			omdi < main.uiButtons.Count;
			omdi++)
		{
			omdButton = (UIButton)main.uiButtons[ omdi ];
			omdButton.OnMouseMove( vxy );
		}
	}
}
