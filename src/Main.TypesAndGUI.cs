/*
 * Declares enums for music tracks, level end results and box kinds, and draws Main's
 * immediate-mode GUI each frame. OnGUI first draws a desktop tooltip beside the cursor, then walks
 * a chain of flags and draws at most one full panel, returning after it; the new-game confirmation
 * and tutorial hints are drawn after that chain. DoNewGame wipes stored preferences and opens
 * level select at -5, while DoContinueGame loads the save and picks a level select entry from
 * highestLevel. CrystalDisplaySplash both reads the stored splash flag (argument true) and shows
 * the splash (argument false).
 */
using UnityEngine;

public partial class Main : MonoBehaviour
{
	public enum GameMusic
	{
		none,
		title,
		level,
		coins
	}
	
	public enum levelEndStatus
	{
		win,
		lose,
		reset,
		back
	}
	
	public enum typeOfBox
	{
		eNone = 0,
		eGreenBall,
		eGreenBox,
		eBlueBox,
		eRedBox,
		eRedBall,
		eLightRedBox,
		eWoodBox,
		eGreyBox,
		eWoodPlatform,
		eWoodPlatformS,
		eWoodPlatformB,
		eMetalPlatform,
		eMetalPlatformB,
		eLightRedStationaryBox,
		eBlueBall,
		eBoomBox,
		eExplosionPiece,
		eExplosionPiece2,
		eConfetti1,
		eGem1,
		eGem2,
		eGem3,
		eChainLink
	};
	
	void OnGUI() 
	{
		if( sGUIToolTip != string.Empty && playMode == PlayMode.Desktop )
		{
			Vector3 mousePos = Input.mousePosition;
			Vector3 scaledMouse = ScaleMouseCoords( mousePos );	
			
			GUI.skin = Resources.Load("GUISkin") as GUISkin;		
			GUI.contentColor = new Color( 253/255.0f, 241/255.0f, 157/255.0f );
			
			// Input.mousePosition counts y from the bottom while GUI counts from the top, hence
			// Screen.height minus y; on a 640-high screen a cursor at (100, 200) puts the box at
			// (105, 405).
			wRect = new Rect(mousePos.x + 5, Screen.height - mousePos.y - 35, 120, 30);
			// The test uses the scaled coordinates. Past x 850 the box moves to the left of the
			// cursor: +5 becomes -125.
			if( scaledMouse.x > 850 ) wRect = new Rect(wRect.x - 130, wRect.y, wRect.width, wRect.height);
			// When the scaled y exceeds 540, the box drops by 55 and so moves from 35 above the
			// cursor to 20 below it.
			if( 640 - scaledMouse.y < 100 ) wRect = new Rect(wRect.x, wRect.y + 55, wRect.width, wRect.height);
			GUI.Box( wRect, sGUIToolTip );
		}		

		if( bShowBranding ) 
		{
			// Centres the splash texture on the screen at its own pixel size.
			GUI.Label( new Rect((Screen.width - texSplash.width) / 2, (Screen.height - texSplash.height) / 2, texSplash.width, texSplash.height), texSplash);
			return; // don't draw anything else
		}			
		
		// Panels go by priority: small message, options, achievements, fullscreen info, play menu,
		// single achievement; the first set flag wins and blocks the others and the hints.
		if( bShowWindowSmallMessage )
		{
			OnGUIShowWindowSmallMessage();
			return;
		}
		else
		if( bShowOptionsMenu )
		{
			// Opening options clears the fullscreen info flag, so that panel does not come back
			// once options close.
			bShowFullscreenInfo = false;
			OnGUIOptions();
			return;
		}
		else
		if( bShowAchievements )
		{
			OnGUIShowAchievements();
			return;
		}		
		else
		if( bShowFullscreenInfo )
		{
			OnGUIShowFullscreenInfo();
			return;
		}	
		else
		if( bShowPlayMenu )
		{
			OnGUIShowPlayMenu();
			return;
		}
		else
		if( bShowAchievement )
		{
			OnGUIShowAchievement();
			return;
		}		
		else
		if( bConfirmNewGame )
		{			
			// The confirmation is only drawn on level 0; elsewhere the flag is dropped and the
			// return also skips the hints for this pass.
			if( level != 0 )
			{
				bConfirmNewGame = false;
				return;
			}
			
			if( isIphone ) 
				GUI.skin = Resources.Load("GUISkin") as GUISkin;
			else 
				GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
			GUI.contentColor = new Color( 253/255.0f, 241/255.0f, 157/255.0f );
			
			// A default box of 480x170 at (25, 390) is centred on desktop or isIphone4, halved on
			// isIphone and moved by (32, 64) on isIpad; a 1024x768 desktop gives (272, 299).
			wRect = new Rect( 25, 390, 480, 170 );
			if ( playMode == PlayMode.Desktop || isIphone4) 
			{
				wRect = new Rect( Screen.width / 2 - 240, Screen.height / 2 - 85, 480, 170);
			}
			if( isIphone ) wRect = new Rect( wRect.xMin / 2, wRect.yMin / 2, wRect.width / 2, wRect.height / 2 );
			if( isIpad ) wRect = new Rect( wRect.xMin+32, wRect.yMin+64, wRect.width, wRect.height);
			GUI.Box( wRect, string.Empty );
			
			nRect = new Rect( wRect.xMin+10, wRect.yMin-10, 420, 100 );
			// The two steps together place the label at wRect plus (40, 10), 440x200; isIphone
			// keeps x halved, moves y up 10 and halves the size.
			nRect = new Rect( nRect.xMin+30, nRect.yMin+20, 440, nRect.height*2 );
			if( isIphone ) nRect = new Rect( nRect.xMin/2, nRect.yMin-10, nRect.width/2, nRect.height/2 );
			GUI.Label( nRect, "Overwrite your previous game?");
			
			nRect = new Rect( wRect.xMin+10, wRect.yMin+45, 100, 30 );
			// Yes lands at wRect plus (20, 90), 200x60; on isIphone it becomes plus (10, 45),
			// 100x30.
			nRect = new Rect( nRect.xMin+10, nRect.yMin+45, nRect.width*2, 60);
			if( isIphone ) nRect = new Rect( nRect.xMin-10, nRect.yMin-45, nRect.width/2, nRect.height/2 );
			if( GUI.Button( nRect, "Yes" ) )
			{
				bConfirmNewGame = false;
				DoNewGame();
			}
			
			nRect = new Rect( wRect.xMin+130, wRect.yMin+45, 100, 30 );
			// No lands at wRect plus (260, 90), 200x60; on isIphone plus (130, 45), 100x30.
			nRect = new Rect( nRect.xMin+130, nRect.yMin+45, nRect.width*2, 60);
			if( isIphone ) nRect = new Rect( nRect.xMin-130, nRect.yMin-45, nRect.width/2, nRect.height/2 );
			if( GUI.Button( nRect, "No" ) )
			{
				bConfirmNewGame = false;
			}	
		}
		
		// Hints wait until no camera fade runs and no menu is up.
		if( showHint != ShowHint.none && !cameraFade.bFading && !bMenuUp )
		{	
			if( isIphone ) GUI.skin = Resources.Load("GUISkin") as GUISkin;
			else GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
			GUI.contentColor = Color.white;
			
			switch( showHint )
			{
				case ShowHint.level_11:
					// The level hints stay until the tutorial arrow is marked for removal; with no
					// arrow the box keeps showing.
					if( tutorialArrow != null && tutorialArrow.bRemove )
					{
						showHint = ShowHint.none;
					}
					else
					{
						wRect = new Rect( 25, 200, 400, 240 );
						if( isIphone ) wRect = new Rect( wRect.xMin / 2, wRect.yMin / 2, wRect.width / 2, wRect.height / 2 );
						if( isIpad ) wRect = new Rect( wRect.xMin+32, wRect.yMin+64, wRect.width, wRect.height);
						GUI.Box(wRect, "Timing is key!  Try tapping the Horus block and then the Skeleton block immediately after.");
					}
					break;
				case ShowHint.skiplevel:
					wRect = new Rect( 205, 220, 550, 200 );
					if( isIphone ) wRect = new Rect( wRect.xMin / 2, wRect.yMin / 2, wRect.width / 2, wRect.height / 2 );
					if( isIpad ) wRect = new Rect( wRect.xMin+32, wRect.yMin+64, wRect.width, wRect.height);
					GUI.Box(wRect, "HINT\nYou can always choose 'SKIP LEVEL' from the menu, and come back to it later.");
					
					// A left press anywhere closes the skip-level hint, and the stored key records
					// that it was seen.
					if( Input.GetMouseButtonDown(0) )
					{
						PlayerPrefs.SetInt( "Hint_SkipLevel", 1 );
						showHint = ShowHint.none;
					}
					break;
				case ShowHint.level_38:
					if( tutorialArrow != null && tutorialArrow.bRemove )
					{
						showHint = ShowHint.none;
					}
					else
					{
						wRect = new Rect( 50, 200, 220, 100 );
						if( isIphone ) wRect = new Rect( wRect.xMin / 2, wRect.yMin / 2, wRect.width / 2, wRect.height / 2 );
						if( isIpad ) wRect = new Rect( wRect.xMin+32, wRect.yMin+64, wRect.width, wRect.height);
						GUI.Box(wRect, "Here's a hint!");
					}
					break;
			}				
		}		
	}
	
	public void DoContinueGame()
	{
		LoadGame();

		cameraFade.FadeOut( 1.00f );
		StopMusic();
		
		// highestLevel 35 picks -20; past 60 it returns to -10, and a negative value matches no
		// range, so no level select is loaded.
		if( highestLevel >= 0 && highestLevel <= 20 ) LoadLevelSelect( -10 );
		if( highestLevel >= 21 && highestLevel <= 40 ) LoadLevelSelect( -20 );
		if( highestLevel >= 41 && highestLevel <= 60 ) LoadLevelSelect( -30 );
		if( highestLevel >= 61 ) LoadLevelSelect( -10 );
		ShowAppirater(false);
	}
	
	public void DoNewGame()
	{
		// Clear player prefs
		// Crystal - force crystal splash on new game because we cannot change values
		bool bPrevCrystalSplash = CrystalDisplaySplash( true );
		// DeleteAll also clears GamePlayed and Hint_SkipLevel; GamePlayed is set again so the menu
		// later asks to confirm or continue.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt( "GamePlayed", 1 );
		if( bPrevCrystalSplash )
		{
			CrystalDisplaySplash(false);
		} 
		PlayerPrefs.SetInt( "CrystalSplashScreen", 1 ); 
		highestLevel = 1;
		
		cameraFade.FadeOut( 1.00f );
		StopMusic();
		LoadLevelSelect( -5 );
		// How-to-play uses the same level select entry, -5, but sets this to false.
		newGameOrTut = true; // NEW GAME
	}	
	
	/// <summary>
	/// With true it reports whether the splash key is absent or 0; with false it shows the splash
	/// if crystal exists and returns true.
	/// </summary>
	public bool CrystalDisplaySplash( bool bCheck )
	{
		if( bCheck ) 
		{
			if( PlayerPrefs.GetInt( "CrystalSplashScreen", 0 ) == 0 ) 
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			if( crystal ) crystal.DisplaySplashScreen();
			return true;					// return true for display splash
		}		
	}	
	
}
