/*
 * Routes the main menu's pointer events to the button list held by Main: each handler walks
 * main.uiButtons, casts each entry to UIButton and acts on the buttons that report a hit, matched
 * by sName. Init must run first because every handler reads main. A click fires on mouse up on
 * desktop, and on other play modes right after the buttons get the press. Most actions only set
 * Main flags that its OnGUI reads.
 */
using UnityEngine;

public class MenuScreen
{
    Vector3 xy;
    
	public Main main;
	/// <summary>
	/// Loop index and current button are fields shared by all handlers.
	/// </summary>
	int omdi;
	UIButton omdButton;

	public MenuScreen()
	{}
	
	public void Init( Main csMain )
	{
		main = csMain;
	}	
	
	public void OnMouseClick( Vector3 vxy )
	{
		xy = vxy;
		for(
            omdi = 0;
            omdi < main.uiButtons.Count;
            omdi++)
		{
            omdButton = (UIButton)main.uiButtons[ omdi ];
            // The loop does not stop on a hit, so every matching button plays the sound and runs
            // its action.
            if( omdButton.OnMouseUp( vxy ) )
			{
				main.audioSource.PlayOneShot( main.stone );
				// A player who has never played starts at once; otherwise iPhone asks through the
				// confirmation dialog and other devices toggle the play menu.
				if( omdButton.sName == "newgame" )
				{
					main.bShowOptionsMenu = false;
					if( PlayerPrefs.GetInt( "GamePlayed", 0 ) == 0 )
					{
						main.DoNewGame();
					}
					else
					if( main.isIphone )
					{
						main.bConfirmNewGame = true;
					}
					else
					{
						main.bShowPlayMenu = !main.bShowPlayMenu;
					}
				}
					// Continue falls back to a new game when no game was ever played.
					if( omdButton.sName == "oldgame" )
					{
						main.bShowOptionsMenu = false;
						if( PlayerPrefs.GetInt( "GamePlayed", 0 ) == 0 )
						{
							main.DoNewGame();
						}
						else
						{
							main.DoContinueGame();
						}
					}
				if( omdButton.sName == "howtoplay" )
				{
					main.bShowOptionsMenu = false;
					main.cameraFade.FadeOut( 1.00f );
					main.LoadLevelSelect( -5 );
					main.newGameOrTut = false; // HOW TO PLAY
				}
				if( omdButton.sName == "mainMenuCrystal" )
				{
					// Crystal force splash on button.
					PlayerPrefs.SetInt( "CrystalSplashScreen", 1 ); 
					// Setting the key first makes a later CrystalDisplaySplash(true) return false,
					// so a new game does not show the splash again.
					if( main.crystal ) main.crystal.ActivateUi( CrystalUnityBasic.ActivateUiType.splash );
				}					
				if( omdButton.sName == "mainMenuClose" )
				{
					Application.Quit();
				}
				if( omdButton.sName == "mainMenuOptions" )
				{
					main.bShowOptionsMenu = !main.bShowOptionsMenu;
				}
				if( omdButton.sName == "mainMenuAchievements" )
				{
					main.bShowAchievements = !main.bShowAchievements;
				}					
			}						
		}				
	}
	
	public void OnMouseDown( Vector3 vxy )
	{
		xy = vxy;
        for(
            omdi = 0;
            omdi < main.uiButtons.Count;
            omdi++)
        {
            omdButton = (UIButton)main.uiButtons[ omdi ];
            if( omdButton.OnMouseDown( xy ) )
            {}						
		}		
		
		// Off desktop the click is handled on press, because OnMouseUp only acts on desktop.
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
		xy = vxy;
		// The tooltip is cleared on each move, so it disappears off the buttons; when buttons
		// overlap, the last matching one sets it.
		main.sGUIToolTip = string.Empty;
		for(
            omdi = 0;
            omdi < main.uiButtons.Count;
            omdi++)
		{
			omdButton = (UIButton)main.uiButtons[omdi];
			if( omdButton.OnMouseMove( xy ) )
			{
				if( omdButton.sName == "mainMenuClose" )
				{
					main.sGUIToolTip = "Close Game";
				}
				
				if( omdButton.sName == "mainMenuOptions" )
				{
					main.sGUIToolTip = "Options";
				}
				
				if( omdButton.sName == "mainMenuAchievements" )
				{
					main.sGUIToolTip = "Achievements";
				}
			}		
		}	
	}
}
