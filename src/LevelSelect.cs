using UnityEngine;

/// <summary>
/// Routes pointer events of the world maps (-1, -2, -3) to Main's buttons: the level buttons
/// "1".."60", the forward arrow "-1", the back arrow "-2", and the stats popup's "play" + level
/// and "closeLevelStatsPopup". Init must run before any event, because main is null until then.
/// </summary>
public class LevelSelect
{
	public Main main;
	int omdi;
	UIButton omdButton;

	public LevelSelect()
	{}
	
	public void Init( Main csMain )
	{
		main = csMain;
	}
	
	/// <summary>
	/// While the stats popup is up, only its own two buttons act.
	/// </summary>
	bool Acts( UIButton button )
	{
		return !main.isHighScoreUp || button.sName.StartsWith( "play" ) || button.sName == "closeLevelStatsPopup";
	}
	
	/// <summary>
	/// The first button hit acts; each action changes the buttons, so the loop ends there.
	/// </summary>
	public void OnMouseClick( Vector3 vxy )
	{
		for(
			omdi = 0;
			omdi < main.uiButtons.Count;
			omdi++)
		{
			omdButton = (UIButton)main.uiButtons[ omdi ];
			if( Acts( omdButton ) && omdButton.OnMouseUp( vxy ) )
			{
				main.audioSource.PlayOneShot( main.stone );
				if( omdButton.sName == "-1" )
				{
					// The next world through its code: its intro the first time, then its map.
					LoadScreen( main.level == -1 ? -20 : -30 );
				}
				else
				if( omdButton.sName == "-2" )
				{
					// World 1 goes back to the title.
					LoadScreen( main.level == -1 ? 0 : main.level + 1 );
				}
				else
				if( omdButton.sName.StartsWith( "play" ) )
				{
					LoadScreen( int.Parse( omdButton.sName.Substring( 4 ) ) );
				}
				else
				if( omdButton.sName == "closeLevelStatsPopup" )
				{
					main.LevelStatsPopup( "close", omdButton );
				}
				else
				{
					// A level never won starts at once; a won one opens its stats popup.
					main.LevelStatsPopup( omdButton.sName, omdButton );
				}
				return;
			}
		}
	}
	
	void LoadScreen( int whichscreen )
	{
		main.cameraFade.FadeOut( 1.00f );
		main.LoadLevelSelect( whichscreen );
	}
	
	public void OnMouseDown( Vector3 vxy )
	{
		for(
			omdi = 0;
			omdi < main.uiButtons.Count;
			omdi++)
		{
			omdButton = (UIButton)main.uiButtons[ omdi ];
			if( Acts( omdButton ) )
			{
				omdButton.OnMouseDown( vxy );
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
			if( Acts( omdButton ) )
			{
				omdButton.OnMouseMove( vxy );
			}
		}
	}
}
