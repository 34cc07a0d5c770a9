/*
 * Runs the celebration and idle sprite animations as coroutines and handles the desktop window,
 * the saved options and the immediate-mode menu windows for Main. CreateConfetti pulses three
 * sparkle sprites and drops confetti boxes every 0.07 s until bConfetti is cleared, then cleans up
 * the level. SetFaces walks gameBoxes once, picking each sprite's UV frame from its tilt, its
 * speed and random blinks. CreateTapNext pulses a prompt while keepTapping holds. Update keeps
 * bOptFullscreen in step with the real screen state, and SetOptions applies the options to the
 * window and audio sources, then saves them to PlayerPrefs, which LoadOptions reads.
 */
using UnityEngine; 
using System;
using System.Diagnostics; 
using System.Collections; 
using System.Collections.Generic; 
 
public partial class Main : MonoBehaviour {	 
	/// <summary>
	/// The loop only ends on the first tick after bConfetti becomes false; it then calls
	/// LevelCleanUp and destroys the three sparkles, so clearing bConfetti is the way to stop this
	/// coroutine.
	/// </summary>
	public IEnumerator CreateConfetti(int pieces){ 
		bConfetti = true;
		SpriteObject sparkle1 = new SpriteObject();
		sparkle1.Init(this, smAlphaFade);
		// Each device flag picks its own atlas size and start position; the isIpad variant adds 32
		// to x and 64 to y after scaling by gameScale.
		if( isIphone) sparkle1.CreateSprite("sparkle", emptyObjectPrefab,132,132,0,0,( 60 ), ( 65 ),2,SpriteObject.Directions.None);
		if( isIphone4) sparkle1.CreateSprite("sparkle", emptyObjectPrefab,256,282,283,6,( 60 *gameScale), ( 65 *gameScale),2,SpriteObject.Directions.None);
		if( isIpad) sparkle1.CreateSprite("sparkle", emptyObjectPrefab,256,282,283,6,( 60 *gameScale+32), ( 65 *gameScale+64),2,SpriteObject.Directions.None);
 		sparkle1.ScaleXY(0.9f,0.9f); 
		sparkle1.Rotate(15,true); 
		 
		SpriteObject sparkle2 = new SpriteObject();
		sparkle2.Init(this, smAlphaFade);
		if( isIphone) sparkle2.CreateSprite("sparkle2", emptyObjectPrefab,132,132,0,0,( 425 ), ( 130 ),2,SpriteObject.Directions.None);
		if( isIphone4) sparkle2.CreateSprite("sparkle2", emptyObjectPrefab,256,282,283,6,( 425*gameScale), ( 130*gameScale),2,SpriteObject.Directions.None);
		if( isIpad) sparkle2.CreateSprite("sparkle2", emptyObjectPrefab,256,282,283,6,( 425*gameScale+32), ( 130*gameScale+64),2,SpriteObject.Directions.None);
		sparkle2.Rotate(30,true); 
		
		SpriteObject sparkle4 = new SpriteObject();
		sparkle4.Init(this, smAlphaFade);
		if( isIphone) sparkle4.CreateSprite("sparkle4", emptyObjectPrefab,132,132,0,0,( 49 ), ( 277 ),2,SpriteObject.Directions.None);
		// Unlike the other two sparkles, sparkle4 uses fixed coordinates for isIphone4 and isIpad
		// instead of multiplying by gameScale.
		if( isIphone4) sparkle4.CreateSprite("sparkle4", emptyObjectPrefab,256,282,283,6,( 127), ( 327),2,SpriteObject.Directions.None);
		if( isIpad) sparkle4.CreateSprite("sparkle4", emptyObjectPrefab,256,282,283,6,( 159), ( 391),2,SpriteObject.Directions.None);
 		sparkle4.ScaleXY(0.5f,0.5f); 
		sparkle4.Rotate(45,true); 
		
		// The bound can never be reached, so this loop only exits through the break below; cci and
		// cci2 are fields, not locals.
		for(cci=0; cci<float.PositiveInfinity; cci++){ 
			yield return new WaitForSeconds(0.07f);
			if( bConfetti){
				// The integer Random.Range excludes its upper bound, so cci2 is 1 or 2, and a
				// confetti piece spawns on about half the 0.07 s ticks, roughly seven per second.
				cci2 = UnityEngine.Random.Range(1,3); 
				if( cci2==1){ 
					// Each piece starts at a random x from 0 to 479, at y 340, moving Down.
					if( isIpad || isIphone4) CreateBox("confetti",confettiPrefab, typeOfBox.eConfetti1,UnityEngine.Random.Range(0,480),340,SpriteObject.Directions.Down); 
					if( isIphone) CreateBox("confetti",confettiPrefab, typeOfBox.eConfetti1,UnityEngine.Random.Range(0,480),340,SpriteObject.Directions.Down); 
				}  
				sparkle1.trnMain.Rotate(0,0,5); 
				sparkle2.trnMain.Rotate(0,0,4); 
				sparkle4.trnMain.Rotate(0,0,3); 
				 
				// PingPong(Time.time/1.4, 1) rises from 0 to 1 over 1.4 s and falls back; at
				// Time.time 2.1 the input is 1.5, which gives 0.5. The three divisors keep the
				// sparkles out of step.
				sparkle1.RemoveAlpha(Mathf.PingPong(Time.time/1.4f, 1),false);
				sparkle2.RemoveAlpha(Mathf.PingPong(Time.time/1.5f, 1),false); 
				sparkle4.RemoveAlpha(Mathf.PingPong(Time.time/1.7f, 1),false); 
				
				// Scale follows the same wave as each sparkle's alpha call, so size and fade
				// change together.
				sparkle1.ScaleXY(Mathf.PingPong(Time.time/1.4f, 1), Mathf.PingPong(Time.time/1.4f, 1)); 
				sparkle2.ScaleXY(Mathf.PingPong(Time.time/1.5f, 1), Mathf.PingPong(Time.time/1.5f, 1)); 
				sparkle4.ScaleXY(Mathf.PingPong(Time.time/1.7f, 1), Mathf.PingPong(Time.time/1.7f, 1)); 
				// Re-sorts drawing order each tick, because new confetti boxes have just been
				// added.
				smIconMap.SortDrawingOrder();
			}else{
				LevelCleanUp();
				sparkle1.DestroySprite();
				sparkle2.DestroySprite();
				sparkle4.DestroySprite();
				break;
			} 
		} 
	}
	 
	/// <summary>
	/// Starts SetFaces as a coroutine on this MonoBehaviour, for callers that cannot yield.
	/// </summary>
	public void SetSetFaces(){
		StartCoroutine(SetFaces());
	}
	/// <summary>
	/// One pass over gameBoxes. The yields inside a blink or a sparkle pause the whole pass, so one
	/// call can span many frames. sfi is a field, so overlapping passes share the same index.
	/// </summary>
	public IEnumerator SetFaces(){
		for(sfi=0; sfi<gameBoxes.Count; sfi++){
			SpriteObject sfSprite = (SpriteObject)gameBoxes[sfi];
			
			// The sprite's current tex rect is taken as its base frame. Other faces lie in rows
			// below it, each 54*gameScale further down; with gameScale 2, one row is 108.
			origWidth = sfSprite.texWidth;
			origHeight = sfSprite.texHeight;
			origX = sfSprite.texX;
			origY = sfSprite.texY;
		
			if( sfSprite.bBox){
				// Boxes are reset to the base frame first, so the checks below only need to
				// override it.
				sfSprite.ChangeUVMap(origWidth,origHeight,origX,origY);
			
  				switch( sfSprite.direction){
 					case SpriteObject.Directions.Down:
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=30 || Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=335 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=30 || Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=335 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,origY); 
 						if( sfSprite.trnMain.rigidbody.velocity.y<UnityEngine.Random.Range(-110,-150) ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
					break;
					// For Up, a tilt between 155 and 210 degrees keeps the base frame, and any
					// other tilt shows the next row. For example, z 180 keeps the base frame and z
					// 100 shifts it.
					case SpriteObject.Directions.Up:
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=210 || Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=155 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=210 && Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=155 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,origY); 
 						// Upward speed at or above a random 110 to 149 also shows the shifted row,
 						// whatever the tilt.
 						if( sfSprite.trnMain.rigidbody.velocity.y>=UnityEngine.Random.Range(110,150) ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
					break;
					// Right uses the window 60 to 120 degrees, and its speed test reads velocity.x
					// in place of velocity.y.
					case SpriteObject.Directions.Right:
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=120 || Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=60 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=120 && Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=60 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,origY); 
 						if( sfSprite.trnMain.rigidbody.velocity.x>=UnityEngine.Random.Range(110,150) ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
					break;
 					// Left keeps the base frame between 245 and 300 degrees.
 					case SpriteObject.Directions.Left:
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=300 || Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=245 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
 						if( Mathf.Abs(sfSprite.trnMain.eulerAngles.z)<=300 && Mathf.Abs(sfSprite.trnMain.eulerAngles.z)>=245 ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,origY); 
 						if( sfSprite.trnMain.rigidbody.velocity.x<=UnityEngine.Random.Range(-110,-150) ) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale))); 
					break;
				}
  			}

			// blink is 0 to 39: a value of 3 (1 in 40) blinks, and 4 to 6 (3 in 40) may start a
			// sparkle.
			blink = UnityEngine.Random.RandomRange(0,40); 
			if( blink==3){
				// A box blinking jumps straight to the third row, 108*gameScale below its base.
				if(sfSprite.bBox) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(108*gameScale))); 
				// A ball steps down four rows at 0.07 s intervals. The sprite and its transform
				// are checked after each wait because they may have been destroyed in the
				// meantime.
				if(sfSprite.bBall){
					sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(54*gameScale)));
					yield return new WaitForSeconds(0.07f); 
					if(sfSprite!=null) if(sfSprite.trnMain!=null) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(108*gameScale)));
					yield return new WaitForSeconds(0.07f);  
					if(sfSprite!=null) if(sfSprite.trnMain!=null) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(162*gameScale)));
					yield return new WaitForSeconds(0.07f);  
					if(sfSprite!=null) if(sfSprite.trnMain!=null) sfSprite.ChangeUVMap(origWidth,origHeight,origX,( origY+(216*gameScale)));
				}
			}
 
			if( blink==4 || blink==5 || blink==6 ){
				// Only green boxes that are not balls, destructable or red get a sparkle. The
				// shared sparkling flag allows just one at a time.
				if( !sfSprite.bBall && sfSprite.bGreen && !sfSprite.bDestructable && !sfSprite.bRed && !sparkling){
					SpriteObject sparkle = new SpriteObject();
					sparkle.Init(this, smAlphaFade);
					if( isIphone) sparkle.CreateSprite("sparkle", emptyObjectPrefab,132,132,0,0,(int)sfSprite.trnMain.position.x-15, (int)sfSprite.trnMain.position.y+15,2,SpriteObject.Directions.None);
					if( isIphone4 || isIpad) sparkle.CreateSprite("sparkle", emptyObjectPrefab,256,282,283,6,(int)sfSprite.trnMain.position.x-15, (int)sfSprite.trnMain.position.y+15,2,SpriteObject.Directions.None);
					sparkle.RemoveAlpha(1f,false);  
					sparkling = true;
					// Twenty steps of 0.03 s take about 0.6 s. At sfi2 10, alpha is 10/20-0.05 =
					// 0.45 and the scale is 0.5.
					for(sfi2=20; sfi2>0; sfi2--){ 
						yield return new WaitForSeconds(0.03f);
						// The sparkle follows its box at an offset of -15, +15 while the box
						// exists, and keeps its own z.
						if( sfSprite.trnMain!=null) sparkle.trnMain.position = new Vector3(sfSprite.trnMain.position.x-15,sfSprite.trnMain.position.y+15,sparkle.trnMain.position.z); 
 						sparkle.trnMain.Rotate(0,0,3);
						sparkle.RemoveAlpha((float)sfi2/20-0.05f,false); 
 						sparkle.ScaleXY((float)sfi2/20,(float)sfi2/20);
 						// If the level ends mid-fade, the sparkle is removed and sparkling cleared
 						// before the coroutine exits, so later passes can sparkle again.
 						if( levelEnded){
 							sparkle.DestroySprite();
 							sparkling=false; 
 							yield break;
 						} 
					} 
					sparkle.DestroySprite();
					sparkling=false; 
				}
			}
		} 
	}
	
 
	/// <summary>
	/// Creates the prompt sprite in the field so and adds it to gameBoxes, the same list SetFaces
	/// walks. It then pulses the sprite every 0.1 s until keepTapping is cleared.
	/// </summary>
	IEnumerator CreateTapNext(){ 
		
		keepTapping = true;
		tapAlpha = 0.9f;
		so = new SpriteObject();
		so.Init(this, smBackgrounds); 
		if (isIphone || isIphone4) 	so.CreateSprite("tapnext",emptyObjectPrefab, 212*gameScale,24*gameScale,0*gameScale,487*gameScale,115*gameScale,20*gameScale,2,SpriteObject.Directions.None);
		if (isIpad) 	so.CreateSprite("tapnext",emptyObjectPrefab, 212*gameScale,24*gameScale,0*gameScale,487*gameScale,115*gameScale+32,20*gameScale+64,2,SpriteObject.Directions.None);
		
		so.RemoveAlpha(1f,false); 
		gameBoxes.Add(so);
		while(keepTapping){ 
			so.RemoveAlpha(tapAlpha,false);
			// tapAlpha bounces between about 0.5 and 1 in steps of 0.05. From 0.9 it falls 0.85,
			// 0.8 and on down to 0.5, then flips and rises to 1, about 2 s for each sweep.
			if(tapAlpha<=0.5f) tapAlphaFlip=true;
			if(tapAlpha>=1 )tapAlphaFlip=false;
			if(!tapAlphaFlip)tapAlpha = tapAlpha-0.05f;
			if(tapAlphaFlip)tapAlpha = tapAlpha+0.05f;
			
			yield return new WaitForSeconds(0.1f); 
		}
	}
	
	bool DoiPhoneOrientation(bool bStartup){
		bool bReverseLand = false;

		return bReverseLand;
	}
	
	/// <summary>
	/// Runs the desktop window handling first, because its early returns skip the mouse check and
	/// the frame count for that frame.
	/// </summary>
	void Update() {
		
		// In a Debug build, shows the fps and the current screen size.
		if( buildMode == BuildMode.Debug) txtDebug.text = fps+" / "+Screen.width+" x "+Screen.height;

		if( playMode==PlayMode.Desktop){
			#region Desktop-Resolution
			// With LeftApple held, Tab or H while fullscreen drops to a window and ends this
			// Update.
			if( Input.GetKey(KeyCode.LeftApple) && Input.GetKey(KeyCode.Tab) && Screen.fullScreen){
				SetWindow();
				return;
			}
			
			if( Input.GetKey(KeyCode.LeftApple) && Input.GetKey(KeyCode.H) && Screen.fullScreen){
				SetWindow();
				return;
			}
			#endregion
				
				if( bDesktopResolution){
					if (!Application.isEditor){
						if(!Screen.fullScreen){ 
							// Outside the editor, a window that is not 960x640 is resized back to
							// it. An orthographic size of 320 is half the 640-pixel height, which
							// gives one world unit per pixel vertically.
							if (Screen.width!=960 || Screen.height!=640){
								Screen.SetResolution(960,640,false);
								Camera.main.orthographicSize = 320;
							}
						}
					}
					// globals holds the last seen size, so ResetDesktopScreen runs only when the
					// size actually changes.
					if ( globals.rscreenwidth!=Screen.width || globals.rscreenheight!=Screen.height){
						globals.rscreenwidth = Screen.width;
						globals.rscreenheight = Screen.height;
						ResetDesktopScreen();
					}
					// These two checks keep bOptFullscreen equal to Screen.fullScreen, whichever
					// way the mode changed, and apply the matching mode.
					if( Screen.fullScreen && !bOptFullscreen) {
						bOptFullscreen = true; 
						SetFullscreen(); 
					}
					if( !Screen.fullScreen && bOptFullscreen) {
						bOptFullscreen = false; 
						SetWindow();
					}
					// A window smaller than 960x640 is forced to fullscreen, and the flag is set
					// to show the message window.
					if( !Screen.fullScreen){
						if( Screen.width<960 || Screen.height<640){
 							UnityEngine.Debug.Log("Forcing Fullscreen: Too Small Window");
							bShowWindowSmallMessage = true;
							bOptFullscreen = true; 
							SetFullscreen();
						}
					}
				}
		}
		
		// Update stops here when DoiPhoneOrientation returns true.
		if(DoiPhoneOrientation(false)) return;
		
		CheckMousePosition();
		// frames counts Update calls.
		frames ++;
	}
	/// <summary>
	/// Scales a rect for the larger layouts. With isIpad, Rect(10,20,100,50) becomes
	/// (52,-24,200,100); with isIphone it is returned unchanged.
	/// </summary>
	Rect MultiResAdjustRect(Rect r){
		if( isIphone4) r = new Rect(r.xMin*2,r.yMin*2,r.width*2,r.height*2);
		if( isIpad) r = new Rect(r.xMin*2+32,r.yMin*2-64,r.width*2,r.height*2);
		return r;	
	}
	
	/// <summary>
	/// A missing key reads as 1, so on first run fullscreen, music and sound are all on. SetOptions
	/// then applies these values and saves them again.
	/// </summary>
	public void LoadOptions(){
		if( PlayerPrefs.GetInt("Fullscreen",1)==1) bOptFullscreen=true;
		else bOptFullscreen=false;
		
		if( PlayerPrefs.GetInt("PlayMusic",1)==1) bOptMusic=true;
		else bOptMusic=false;
		
		if( PlayerPrefs.GetInt("PlaySound",1)==1) bOptSound=true;
		else bOptSound=false;
		
		SetOptions();
	}
	/// <summary>
	/// Stores each flag as 1 or 0, the form LoadOptions reads back.
	/// </summary>
	public void SaveOptions(){
		if( bOptMusic)PlayerPrefs.SetInt("PlayMusic",1);
		else PlayerPrefs.SetInt("PlayMusic",0);
		
		if( bOptSound)PlayerPrefs.SetInt("PlaySound",1);
		else PlayerPrefs.SetInt("PlaySound",0);
	}
	/// <summary>
	/// Applies the window mode every time it is called, even if the mode did not change. It then
	/// mutes each audio source whose option is off and saves.
	/// </summary>
	public void SetOptions(){
		if(bOptFullscreen)SetFullscreen();
		else SetWindow();
	
		asCoinSound.mute = !bOptSound;
 		audioSource.mute = !bOptSound;
		bgAudioSource.mute = !bOptMusic;
		SaveOptions();
	}
	
	void GUIOptionsWindow(int windowID) {

	 	nRect = new Rect(0,0,40,20);
	}

	/// <summary>
	/// Draws a centred 450x150 box with its contents inset by 10. Continue runs DoContinueGame; New
	/// Game only sets bConfirmNewGame for a confirm step. Either button hides this menu.
	/// </summary>
	void OnGUIShowPlayMenu(){
		GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		
		wRect = new Rect(Screen.width/2-(225),Screen.height/2-(75),450,150);
		GUI.Box(wRect,string.Empty); 
		wRect = new Rect(wRect.x+10,wRect.y+10,wRect.width-20,wRect.height-20);
		GUILayout.BeginArea(wRect);
		if( GUILayout.Button("Continue Previous Game")){
			bShowPlayMenu = false;
			DoContinueGame();
		}
		if( GUILayout.Button("Start New Game")){
			bShowPlayMenu = false;
			bConfirmNewGame = true;
		}
		GUILayout.EndArea(); 

		
	}
	
	/// <summary>
	/// Maps an item id to its display text; an id not listed gives an empty string.
	/// </summary>
	string AchievementString(long itemID){
		switch(itemID){
		case 936021632:
			return "You've Caught Your First Gem!";
		case 936177480:
			return "Experienced Adventurer - Beat The First 40 Puzzles";
		case 936112992:
			return "Rookie Adventurer - Beat The First 20 Puzzles";
		case 1078713947:
			return "Mummy's Curse - Lose a Level And Awaken A Mummy";
		case 936130428:
			return "Treasure Hunter - Save your First Gold Piece";
		case 936186000:
			return "Mastermind - Beat 35 Levels at or Under Par";
		case 936131953:
			return "Pro Puzzler - Beat 10 Levels at or Under Par";
		case 936225574:
			return "Ultimate Mastermind - Beat All Levels At Par With All Gems";
		case 936097925:
			return "King of The Pyramid - Beat The Game";
		case 936156416:
			return "Speed King - Beat A Level in Under 10 Seconds";
		case 936141498:
			return "Speed Demon - Beat A Level in Under 5 Seconds";
		case 936139937:
			return "Gem Hoarder - Discover and Collect Every Gem";
		case 1100612198:
			return "Catapulteer - Beat Level 52";
		case 1078827122:
			return "If At First You Don't Succeed - Try a Level 5 Times";
		case 1078761720:
			return "Patience is a Virtue - Take 45 Seconds to Beat a Level"; 
		case 1078775497:
			return "Gem Obsessed - Discover and Collect 40 Gems";
		case 1078794306:
			return "Gem Connoisseur - Discover and Collect 20 Gems";
		case 1078740877:
			return "Swish! - Beat level 44";
		case 1078727614:
			return "Always On Time - Beat Every Level Under 30 Seconds";
		default:
			return string.Empty;
		}	
	} 
	
	/// <summary>
	/// GetInt returns 0 for a missing key, so an item shows as done only when "MT" plus its id
	/// holds 1. The 30-wide label takes button style and shows X when done.
	/// </summary>
	void ShowAchievementItem(long itemID){
		GUILayout.BeginHorizontal();
		if( PlayerPrefs.GetInt("MT"+itemID)==1){
			GUILayout.Label("X","button",new GUILayoutOption[]{GUILayout.Width(30)});
			GUILayout.Label(" "+AchievementString(itemID));
		}else{
			GUILayout.Label(" ","button",new GUILayoutOption[]{GUILayout.Width(30)});
			GUILayout.Label(" "+AchievementString(itemID));
		}
		GUILayout.EndHorizontal();
	 
	}
	/// <summary>
	/// The window is 500x450 and sits 50 above centre. scrollPosition is a field, so the list keeps
	/// its scroll between OnGUI calls.
	/// </summary>
	void OnGUIShowAchievements(){
		GUI.skin = Resources.Load("GUISkin") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		
		wRect = new Rect(Screen.width/2-(250),Screen.height/2-(225)-50,500,450);
		GUI.Box(wRect,string.Empty); 
		GUI.Box(wRect,string.Empty);
		wRect = new Rect(wRect.x+10,wRect.y+10,wRect.width-20,wRect.height-20);
		GUILayout.BeginArea(wRect);
		GUILayout.Label("Achievements","button");
		
	
		scrollPosition = GUILayout.BeginScrollView(scrollPosition); 
		for(int j=0; j<AchievementList.Length; j++){			
			ShowAchievementItem(AchievementList[j]);
		}
		GUILayout.EndScrollView();
		if(GUILayout.Button("Ok")) bShowAchievements=false; 
		GUILayout.EndArea(); 
	}
	void OnGUIShowWindowSmallMessage(){
		GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		
		wRect = new Rect(Screen.width/2-(225),Screen.height/2-(260/2),450,260);
		GUI.Box(wRect,string.Empty); 
		wRect = new Rect(wRect.x+10,wRect.y+10,wRect.width-20,wRect.height-20);
		GUILayout.BeginArea(wRect);
		GUILayout.Label("Your desktop resolution must be set to at least 1024x768 to run in windowed mode.");
		if(GUILayout.Button("Ok")) bShowWindowSmallMessage=false;  
		GUILayout.EndArea(); 
	}
	void OnGUIShowFullscreenInfo(){
		GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		
		wRect = new Rect(Screen.width/2-(350/2),Screen.height/2-(350/2),350,320);
		GUI.Box(wRect,string.Empty); 
		wRect = new Rect(wRect.x+10,wRect.y+10,wRect.width-20,wRect.height-20);
		GUILayout.BeginArea(wRect);
		GUILayout.Label("Please use options to switch between fullscreen and windowed mode."); 
		if(GUILayout.Button("Ok")) bShowFullscreenInfo=false; 
		GUILayout.EndArea(); 
	}
	
	void OnGUIShowAchievement(){
		GUI.skin = Resources.Load("GUISkin") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		// Converts the world origin to screen space so the banner can be placed relative to it.
		screenPosTL = Camera.main.WorldToScreenPoint(new Vector3(0,0));
		screenPosBR = Camera.main.WorldToScreenPoint(new Vector3(960,640));
		// The banner slides down 0.25 per OnGUI call until it is 30 below that point. Its speed
		// follows the number of GUI events, not time.
		if( fYAchievement<30) fYAchievement+=0.25f;
		wRect = new Rect(Screen.width/2-(650/2),screenPosTL.y+fYAchievement,650,80);
		wRect = new Rect(wRect.x+5,wRect.y+5,wRect.width-10,wRect.height-10);
		GUILayout.BeginArea(wRect);
		GUILayout.BeginHorizontal();
		GUILayout.Box("Achievement Unlocked:"); 
		GUILayout.Box(guiAchievementDescription);
		if(GUILayout.Button("X",new GUILayoutOption[]{GUILayout.Width(30)})) bShowAchievement=false; 
		GUILayout.EndHorizontal();
		GUILayout.EndArea(); 
		// The banner closes on its own once Time.time passes fShowAchievementEnd.
		if(Time.time>fShowAchievementEnd)bShowAchievement=false;
	}
	
	/// <summary>
	/// Each toggle notes its value before drawing. A click changes the value, which calls
	/// SetOptions at once, so the window mode and mute apply live and are saved. The label reads
	/// Yes or No by the current state.
	/// </summary>
	void OnGUIOptions() {
	 
		GUI.skin = Resources.Load("GUISkinHD") as GUISkin;
		GUI.contentColor = new Color(0.9882353f,0.9450980f,0.6196078f);
		wRect = new Rect(Screen.width/2-(350/2),Screen.height/2-(350/2),350,350);
		GUI.Box(wRect,string.Empty); 
		wRect = new Rect(wRect.x+10,wRect.y+10,wRect.width-20,wRect.height-20);
		GUILayout.BeginArea(wRect);
		GUILayout.Box("Options");
		GUILayout.BeginHorizontal();
		GUILayout.Label("Full Screen");
		bool chkChanged = bOptFullscreen;
		if (bOptFullscreen) bOptFullscreen = GUILayout.Toggle(bOptFullscreen, "Yes", "button", GUILayout.Width(75));
		else bOptFullscreen = GUILayout.Toggle(bOptFullscreen, "No", "button", GUILayout.Width(75));
		if( chkChanged!=bOptFullscreen)SetOptions();
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Play Music");
		chkChanged = bOptMusic;
		if (bOptMusic) bOptMusic = GUILayout.Toggle(bOptMusic, "Yes", "button", GUILayout.Width(75));
		else bOptMusic = GUILayout.Toggle(bOptMusic, "No", "button", GUILayout.Width(75));
		if( chkChanged!=bOptMusic)SetOptions();
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label("Play Sound FX");
		chkChanged = bOptSound;
		if (bOptSound) bOptSound = GUILayout.Toggle(bOptSound, "Yes", "button", GUILayout.Width(75));
		else bOptSound = GUILayout.Toggle(bOptSound, "No", "button", GUILayout.Width(75));
		if( chkChanged!=bOptSound)SetOptions();
		GUILayout.EndHorizontal();
		
		
 		// Ok hides the window and applies and saves the options once more.
 		if(GUILayout.Button("Ok")) {
			bShowOptionsMenu=false;
			SetOptions();
		}
		GUILayout.EndArea(); 
	}
}
