/*
 * Runs the play loop of a level for Main. CheckBoxPosition checks box positions against
 * layout-dependent bounds, flags far-off boxes with bRemove, and adds to winTime when a green box
 * leaves the visible area. It also records in boxesMoving whether any box is still moving fast.
 * CheckMousePosition raycasts presses against the box list to catch gems or trigger a box's
 * actions, counting moves as it goes. CheckEndLevel either ends in a loss at once or starts
 * StartClock, a countdown that only advances while boxes are still, and InitiateLevelWin or
 * InitiateLevelLose then hand off to EndLevel. EndLevel scores the level, recentres the camera and
 * builds the win or lose screen or restarts; shared fields such as levelEnded, boxesMoving, moves
 * and winTime carry state between these calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Main : MonoBehaviour
{
	
	/// <summary>
	/// Checks every box in gameBoxes in one pass. The bounds depend on the active layout: single
	/// screen, horizontal multi-screen or vertical multi-screen. Platforms and chain links get an
	/// extra 300 units of margin before being flagged.
	/// </summary>
	public void CheckBoxPosition()
	{
		// Returns while a menu is up or animating, so boxesMoving keeps whatever value the
		// previous pass left.
		if (bMenuUp || isMenuAnimating == true){return;}
		
		// Cleared before the scan so it ends true only if some box in this pass exceeds the speed
		// limit; CheckEndLevel and StartClock both read it.
		boxesMoving = false;
		
		for (cbi = 0; cbi < gameBoxes.Count; ++cbi)
		{
			gbSprite = (SpriteObject)gameBoxes[cbi];
			// Every check below reads the transform; a box without one has nothing to check.
			if (gbSprite.trnMain == null) continue;
			
			if (!isMultiScreenHoriz && !isMultiScreenVert)
			if (gbSprite.trnMain != null)
			{
				if (gbSprite.boxType == typeOfBox.eMetalPlatform || gbSprite.boxType == typeOfBox.eMetalPlatformB || 
				    gbSprite.boxType == typeOfBox.eWoodPlatform || gbSprite.boxType == typeOfBox.eWoodPlatformB || 
				    gbSprite.boxType == typeOfBox.eChainLink)
                    {
    					// The left limit works out to -screenWidth/2 - 300, so a platform 40 wide
    					// is flagged once its centre x drops below -320. The right limit is
    					// screenWidth/2 + globals.screenwidth + 300.
    					if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - gbSprite.screenWidth - 300) ||
    					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + globals.screenwidth + 300) ||
    					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + globals.screenheight + 300) ||
    					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - gbSprite.screenHeight - 300))
    					{
    						gbSprite.bRemove = true;
    					}
                    }else{
    				// Same test without the 300 margin: a box 40 wide is flagged once x < -20 or x
    				// > globals.screenwidth + 20.
    				if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - gbSprite.screenWidth) ||
					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + globals.screenwidth) ||
					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + globals.screenheight) ||
					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - gbSprite.screenHeight))
					{
						gbSprite.bRemove = true;
					}
					
					// A green box crossing the plain screen edges adds one to winTime, and
					// winTimeAdded blocks further increments while it stays true. Each increment
					// adds ten 0.1 s ticks, one second, to StartClock's countdown.
					if (gbSprite.bGreen && winTimeAdded == false)
					{
						if ((gbSprite.trnMain.position.x < 0) ||
						    (gbSprite.trnMain.position.x > globals.screenwidth) ||
						    (gbSprite.trnMain.position.y > globals.screenheight) ||
						    (gbSprite.trnMain.position.y < 0))
						{
							winTime ++;
							winTimeAdded = true;
						}
					}
				}
				
				
			}

			// The horizontal layout widens both x limits by 272 * gameScale; with gameScale 2 that
			// is 544 more units each side. The y limits are unchanged.
			if (isMultiScreenHoriz)
			{
				if (gbSprite.boxType == typeOfBox.eMetalPlatform || gbSprite.boxType == typeOfBox.eMetalPlatformB || 
				    gbSprite.boxType == typeOfBox.eWoodPlatform || gbSprite.boxType == typeOfBox.eWoodPlatformB || 
				    gbSprite.boxType == typeOfBox.eChainLink)
                    {
    					if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - 272 * gameScale - gbSprite.screenWidth - 300) ||
    					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + 272 * gameScale + globals.screenwidth + 300) ||
    					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + globals.screenheight + 300) ||
    					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - gbSprite.screenHeight - 300))
    					{
    						gbSprite.bRemove = true;
    					}
                    }else{
    				if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - 272 * gameScale - gbSprite.screenWidth) ||
					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + 272 * gameScale + globals.screenwidth) ||
					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + globals.screenheight) ||
					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - gbSprite.screenHeight))
					{
						gbSprite.bRemove = true;
					}
					
					if (gbSprite.bGreen && winTimeAdded == false)
					{
						// For green boxes, the visible band runs from -272 * gameScale to
						// globals.screenwidth + 272 * gameScale instead of 0 to the screen width.
						if ((gbSprite.trnMain.position.x < - 272 * gameScale) ||
						    (gbSprite.trnMain.position.x > 272 * gameScale + globals.screenwidth) ||
						    (gbSprite.trnMain.position.y > globals.screenheight) ||
						    (gbSprite.trnMain.position.y < 0))
						{
							winTime ++;
							winTimeAdded = true;
						}
					}
					
				}
				
			}

			// The vertical layout widens both y limits by 224 * gameScale and leaves x as in the
			// single-screen case.
			if (isMultiScreenVert)
			{
				if (gbSprite.boxType == typeOfBox.eMetalPlatform || gbSprite.boxType == typeOfBox.eMetalPlatformB || 
				    gbSprite.boxType == typeOfBox.eWoodPlatform || gbSprite.boxType == typeOfBox.eWoodPlatformB || 
				    gbSprite.boxType == typeOfBox.eChainLink)
                    {
    					if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - gbSprite.screenWidth - 300) ||
    					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + globals.screenwidth + 300) ||
    					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + 224 * gameScale + globals.screenheight + 300) ||
    					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - 224 * gameScale - gbSprite.screenHeight - 300))
    					{
    						gbSprite.bRemove = true;
    					}
                    }else{
    				if ((gbSprite.trnMain.position.x < gbSprite.screenWidth/2 - gbSprite.screenWidth) ||
					    (gbSprite.trnMain.position.x > gbSprite.screenWidth/2 + globals.screenwidth) ||
					    (gbSprite.trnMain.position.y > gbSprite.screenHeight/2 + 224 * gameScale + globals.screenheight) ||
					    (gbSprite.trnMain.position.y < gbSprite.screenHeight/2 - 224 * gameScale - gbSprite.screenHeight))
					{
						gbSprite.bRemove = true;
					}
					
					if (gbSprite.bGreen && winTimeAdded == false)
					{
						if ((gbSprite.trnMain.position.x < 0) ||
						    (gbSprite.trnMain.position.x > globals.screenwidth) ||
						    (gbSprite.trnMain.position.y > 224 * gameScale + globals.screenheight) ||
						    (gbSprite.trnMain.position.y < -224 * gameScale))
						{
							winTime ++;
							winTimeAdded = true;
						}
					}
					
				}
				
			}
			
			// Loose boxes whose z reaches 2 or more in either direction are translated by the
			// negative of their z to pull them back toward the play plane. Stationary, gem and
			// disintegratable boxes are left alone.
			if(gbSprite.bStationary == false && gbSprite.bGem == false && gbSprite.bDisintegratable == false && gbSprite.trnMain != null)
			{
				if (gbSprite.trnMain.position.z <= -2 || gbSprite.trnMain.position.z >= 2)
				{
					gbSprite.trnMain.Translate(0, 0, -gbSprite.trnMain.position.z);
				}
			}
			
			// In a level with a moving platform, boxesMoving stays false for the whole pass, so
			// the win clock never waits on box motion.
			if (containsMovingPlat == false)
			{
				// The limit is 15 on either axis, inclusive, so a velocity of exactly -15 counts
				// as moving.
				if (gbSprite.trnMain.rigidbody.velocity.x >= 15 || gbSprite.trnMain.rigidbody.velocity.x <= -15 || 
				    gbSprite.trnMain.rigidbody.velocity.y >= 15 || gbSprite.trnMain.rigidbody.velocity.y <= -15)
				{
					boxesMoving = true;
				}					
			}
		
		
			if (gbSprite.trnMain != null)
			{
				// Balls slower than 2 on an axis get a force of -15 times that velocity component.
				// For example, vx = 1 gives a force of -15 on x, damping slow drift; faster balls
				// are not touched.
				if (gbSprite.boxType == typeOfBox.eBlueBall || gbSprite.boxType == typeOfBox.eRedBall || gbSprite.boxType == typeOfBox.eGreenBall)
				{
					if (gbSprite.trnMain.rigidbody.velocity.x < 2 && gbSprite.trnMain.rigidbody.velocity.x > -2)
					{
						gbSprite.trnMain.rigidbody.AddForce(-gbSprite.trnMain.rigidbody.velocity.x * 15, 0, 0);
					}
					if (gbSprite.trnMain.rigidbody.velocity.y < 2 && gbSprite.trnMain.rigidbody.velocity.y > -2)
					{
						gbSprite.trnMain.rigidbody.AddForce(0, -gbSprite.trnMain.rigidbody.velocity.y * 15, 0);
					}
				}
			}
			
		 }
	}
	
	/// <summary>
	/// Uses prefab1 for both boxes of the pair.
	/// </summary>
	private void CreatePairedBoxes(typeOfBox sprite1, typeOfBox sprite2, GameObject prefab1, int posx, int posy, bool isVert)
	{
		CreatePairedBoxes(sprite1, sprite2, prefab1, prefab1, posx, posy, isVert);
	}

	/// <summary>
	/// Builds two boxes 50 units apart, centred on (posx, posy). When vertical, sprite1 sits 25
	/// above facing Down and sprite2 25 below facing Up; when horizontal, sprite1 sits 25 right
	/// facing Left. The cpbSprite fields still hold the last pair after the method returns.
	/// </summary>
	private void CreatePairedBoxes(typeOfBox sprite1, typeOfBox sprite2, GameObject prefab1, GameObject prefab2, int posx, int posy, bool isVert)
	{
		if (isVert == true)
		{
			
			cpbSprite1 = CreateBox("paired box 1", prefab1, sprite1, posx, posy + 25, SpriteObject.Directions.Down);
			cpbSprite2 = CreateBox("paired box 2", prefab2, sprite2, posx, posy - 25, SpriteObject.Directions.Up);
		}
		if (isVert == false)
		{
			
			cpbSprite1 = CreateBox("paired box 1", prefab1, sprite1, posx + 25, posy, SpriteObject.Directions.Left);
			cpbSprite2 = CreateBox("paired box 2", prefab2, sprite2, posx - 25, posy, SpriteObject.Directions.Right);
		}
		
		// Both start kinematic. CheckMousePosition releases a partner through pairedSO when its
		// twin is flung.
		cpbSprite1.trnMain.rigidbody.isKinematic = true;
		cpbSprite2.trnMain.rigidbody.isKinematic = true;
		cpbSprite1.bPairedBlock = true;
		cpbSprite2.bPairedBlock = true;
		cpbSprite1.pairedSO = cpbSprite2;
		cpbSprite2.pairedSO = cpbSprite1;
		
	}
	
	/// <summary>
	/// In the editor this reads mouse button 0. On a device it returns true if any touch began this
	/// frame, scanning with the shared ti and touch fields.
	/// </summary>
	private bool IsMouseButtonDown()		
	{
		if (Application.isEditor) 
			return Input.GetMouseButtonDown(0);
		
		for (ti = 0; ti < Input.touchCount; ++ti)
		{
			touch = Input.touches[ti];
			if (touch.phase == TouchPhase.Began)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// On a press, this forwards to OnMouseDown and then raycasts unless the pointer is over a UI
	/// button or play is paused. The first loop catches gems; the second triggers the first
	/// matching non-gem box. On release, it forwards to OnMouseUp and sets bDraggable.
	/// </summary>
	public void CheckMousePosition()
	{
		gemWasFound = false;
		
		if (playMode == PlayMode.Desktop)
		OnMouseMove(Input.mousePosition);
		
		if (Input.GetMouseButtonDown(0))
		{
			xy = Input.mousePosition;
			lastxy = xy;
			
			OnMouseDown(xy);
			
			// The two ifs are nested, so with no gameLevel the UI check is skipped and the press
			// goes on to the raycast.
			if (gameLevel != null)
			if (gameLevel.bOverUIButton == true)
			{
				return;
			}
			
			// Time.timeScale 0 blocks clicks unless bTimeMouseContinue is set.
			if (Time.timeScale == 0 && bTimeMouseContinue == false)
			{
				return;
			}	
			
			ryMouse = Camera.main.ScreenPointToRay(xy);
		
			if (Physics.Raycast(ryMouse, out rcHit, Mathf.Infinity))
			{
				for (cmi = 0; cmi < gameBoxes.Count; ++cmi)
				{
					cmSprite = (SpriteObject)gameBoxes[cmi];
					// Boxes are matched to the hit collider by name, which must equal "so_trn_"
					// plus sName. When names repeat, the first box in list order wins.
					if ("so_trn_" + cmSprite.sName == rcHit.collider.gameObject.name && cmSprite.bGem == true)
					{
						
						if (isTutorial == false)
						PostAchievement("936021632", "You've Caught Your First Gem!");
						
						audioSource.PlayOneShot(gemCatch);

						StartCoroutine(CreateGemSparklePuff(cmSprite));
						// bGem is cleared so the same gem cannot be caught twice. The return means
						// a gem catch never also triggers the box behind it.
						cmSprite.bGem = false;
						gemsFound ++;
						gemWasFound = true;

						return;
					}
				}
				
				for (cmi = 0; cmi < gameBoxes.Count; ++cmi)
				{
					
					cmSprite = (SpriteObject)gameBoxes[cmi];
					
					if (cmSprite.bGem == true){continue;}
					
					if (gemWasFound == false && "so_trn_" + cmSprite.sName == rcHit.collider.gameObject.name)
					{
						
						// A clicked moving platform is marked; if it is also flingable, mass 1 and
						// zero drag let the fling move it freely.
						if (cmSprite.bMovingPlatform == true)
						{
							cmSprite.movingPlatformClicked = true;	
							
							if (cmSprite.bFlingable == true)
							{
								cmSprite.trnMain.rigidbody.mass = 1;
								cmSprite.trnMain.rigidbody.drag = 0;
							}						
						}
						
						if (cmSprite.bHidesGem == true)
						{
							StartCoroutine(CreateGem(cmSprite));
						}
						
						// Each fling counts one move. bStationary also stops CheckBoxPosition from
						// correcting its z. For a paired block, the partner becomes non-kinematic
						// and its blkMain.hasCollided is set.
						if (cmSprite.bFlingable == true)
						{
							moves ++;
							cmSprite.bStationary = true;
							cmSprite.bFlung = true;
							StartCoroutine(CreateFling(cmSprite));
							
							if (cmSprite.bPairedBlock == true)
							if (cmSprite.pairedSO.trnMain != null)
							{
								cmSprite.pairedSO.trnMain.rigidbody.isKinematic = false;
								cmSprite.pairedSO.blkMain.hasCollided = true;
							}
						}
						
						// Disintegration, bomb and chain each count a move on their own, so a box
						// carrying several of these flags adds several moves in one click.
						if (cmSprite.bDisintegratable == true)
						{
							moves ++;
							StartCoroutine(CreateDisintegration(cmSprite));
						}
						
						if (cmSprite.bWiggleable == true)
						{
							StartCoroutine(CreateWiggle(cmSprite));
						}
						
						if (cmSprite.bBomb == true)
						{
							moves ++;
							StartCoroutine(CreateExplosion(cmSprite));	
						}
					
						// bChain is cleared so a chain counts only once, and swingingRopeClicked
						// is raised for the rope code.
						if (cmSprite.bChain == true)
						{
							moves ++;
							swingingRopeClicked = true;
							cmSprite.bChain = false;
						}
						
						// Only the first matching box acts.
						break;
					}
				}
			}
		}

		
		if (Input.GetMouseButtonUp(0))
		{
			xy = Input.mousePosition;
			OnMouseUp(xy);
			// Release coordinates pass through ScaleMouseCoords before the raycast; the press path
			// uses raw coordinates.
			xy = ScaleMouseCoords(xy);
			

			// Unlike the press path, a null gameLevel here skips the block, so bDraggable is only
			// set when a level object exists.
			if (gameLevel != null)
			if (gameLevel.bOverUIButton == false)
			{
				ryMouse = Camera.main.ScreenPointToRay(xy);
				if (Physics.Raycast(ryMouse, out rcHit, Mathf.Infinity))				{
				}
				bDraggable = true;
			}
			
		}
	}
	
	/// <summary>
	/// For each gem, builds a touch rect 5 units larger than the sprite, shifted by a fixed
	/// per-layout centre minus the camera position. For isIphone, a camera at x 300 and a gem at x
	/// 100 with width 40 gives left = 100 - 20 + (240 - 300) = 20. When several flags are set, the
	/// last one wins.
	/// </summary>
	public void SetGemRects()
	{
		for (sgi = 0; sgi < gameBoxes.Count; ++sgi)
		{
			sgSprite = (SpriteObject)gameBoxes[sgi];
			if (sgSprite.bGem == true)
			{
				
				if (isIphone == true)
				sgSprite.mouseRect = new Rect(sgSprite.trnMain.position.x - sgSprite.screenWidth/2 + (1 * (240 - Camera.main.transform.position.x)), 
					                            sgSprite.trnMain.position.y - sgSprite.screenHeight/2 + (1 * (160 - Camera.main.transform.position.y)), 
					                            sgSprite.screenWidth + 5, sgSprite.screenHeight + 5);
				
				if (isIpad == true)
				sgSprite.mouseRect = new Rect(sgSprite.trnMain.position.x - sgSprite.screenWidth/2 + (1 * (512 - Camera.main.transform.position.x)), 
					                            sgSprite.trnMain.position.y - sgSprite.screenHeight/2 + (1 * (384 - Camera.main.transform.position.y)), 
					                            sgSprite.screenWidth + 5, sgSprite.screenHeight + 5);
                
				if (isIphone4 == true)
				sgSprite.mouseRect = new Rect(sgSprite.trnMain.position.x - sgSprite.screenWidth/2 + (1 * (480 - Camera.main.transform.position.x)), 
					                            sgSprite.trnMain.position.y - sgSprite.screenHeight/2 + (1 * (320 - Camera.main.transform.position.y)), 
					                            sgSprite.screenWidth + 5, sgSprite.screenHeight + 5);
					                            
			}
		}
	}
	
	/// <summary>
	/// Refreshes every button's rects; EndLevel calls it after adding its buttons.
	/// </summary>
	public void SetUIRects()
	{
		for (suri = 0; suri < uiButtons.Count; ++suri)
		{
			surButton = (UIButton)uiButtons[suri];
			surButton.UpdateRects();
		}
	}
	
	/// <summary>
	/// Levels below 1 never end here. Any difference between greensLeft and greensCreated is a
	/// loss. A win also needs no reds left and swingingRopeClickedToWin set. While boxes are still,
	/// it additionally requires mouseState to be gameLevel.
	/// </summary>
	private void CheckEndLevel()
	{
		if (level >= 1)
		{
		
			if (levelEnded == false)
			{
				
				if (greensLeft != greensCreated)
				{
					stopcounting = true;
					StartCoroutine(InitiateLevelLose());
				}else{
			
					if (redsLeft == 0 && greensLeft == greensCreated)
					{
						if (boxesMoving == false)
						{
							if (redsLeft == 0 && greensLeft == greensCreated && 
							    levelEnded == false && mouseState == MouseState.gameLevel && swingingRopeClickedToWin == true)
							{
								StartCoroutine(StartClock());	
							}							
						}else{
							
							if (redsLeft == 0 && greensLeft == greensCreated && 
							    swingingRopeClickedToWin == true)
							{
								StartCoroutine(StartClock());	
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Counts winTime * 10 ticks of 0.1 s. While boxesMoving is true each tick is undone, so the
	/// clock pauses instead of running. With winTime 5 that is 50 ticks; the drum roll plays at
	/// tick 25, 2.5 s before the end. If winTime * 10 is under 25, the tick never matches and no
	/// drum roll plays.
	/// </summary>
	private IEnumerator StartClock()
	{
		if (bCheckingSpinnerSpinning == false)
		{
			StartCoroutine(CheckingSpinner(true));
		}
		
		for (sci = 0; sci < winTime*10 ; ++sci)
		{
			
			yield return new WaitForSeconds(.1f);
			
			if (boxesMoving == true)
			{
				sci --;
			}else{
				if (sci == winTime*10 - 25 && drumRollOccured == false)
				{
					drumRollOccured = true;
					audioSource.PlayOneShot(egyptDrumroll);
				}
				
			}
			
			// An ending reached elsewhere, such as a loss, stops the clock.
			if (levelEnded) {yield break;}
		}

		Debug.Log(boxesMoving);
		// Conditions are checked again because reds, greens or motion may have changed during the
		// wait.
		if (redsLeft == 0 && greensLeft == greensCreated &&
		    swingingRopeClickedToWin == true && boxesMoving == false)
		{
			StartCoroutine(InitiateLevelWin());
		}
	}

	/// <summary>
	/// The conditions are repeated and levelEnded is set first, so a second caller does nothing. A
	/// tutorial marks tutLevel done, fades out and ends with reset rather than win.
	/// </summary>
	private IEnumerator InitiateLevelWin()
	{
		if (redsLeft == 0 && greensLeft == greensCreated && levelEnded == false && mouseState == MouseState.gameLevel)
		{
			levelEnded = true;
			storedMoves = moves;
			UIRemoveAll();
			LevelCleanUp();
			bCheckingSpinnerSpinning = false;
			
			if (isTutorial == true)
			{
				isTutorialDone[tutLevel] = true;
				cameraFade.FadeOut(1);
				EndLevel(levelEndStatus.reset);
			}else{
				EndLevel(levelEndStatus.win);
			}
		}
		
		yield return new WaitForSeconds(.01f);
	}
	
	/// <summary>
	/// Only proceeds when greens were actually lost and the level has not already ended.
	/// </summary>
	private IEnumerator InitiateLevelLose()
	{
		if (greensLeft < greensCreated && levelEnded == false)
		{
			levelEnded = true;
			storedMoves = moves;
			UIRemoveAll();
			LevelCleanUp();
			bCheckingSpinnerSpinning = false;
			EndLevel(levelEndStatus.lose);
		}
		
		yield return new WaitForSeconds(.01f);
	}

	/// <summary>
	/// Button names of one or two characters are parsed as level numbers with int.Parse, which
	/// throws on anything that is not an integer. Levels above highestLevel are greyed and
	/// disabled.
	/// </summary>
	public void CreateLocks()
	{
		
		for (cli = 0; cli < uiButtons.Count; ++cli)
		{
			clButton = (UIButton)uiButtons[cli];
		
			if (clButton.sName.Length <= 2)
			{
				if (highestLevel < int.Parse(clButton.sName))
				{
					clButton.soNormal.RemoveColor(.5f, .5f);
					clButton.clickState = ClickState.disabled;
				}
			}			
		}
	}
	
	/// <summary>
	/// With d = par - storedMoves, d = 0 gives parBonus 5000 and gemsBonus 1500. Two under par
	/// gives 7000 and 2000; two over gives 3000 and 1000. More than twice par zeroes parBonus: par
	/// 10 with 21 moves gives 0, while 12 moves gives 3000.
	/// </summary>
	public void EndLevel(levelEndStatus status)
	{
		finishTime = Time.time;
		
		if (par - storedMoves == 0)
		{
			parBonus = 5000;
			gemsBonus = 1500;
		}
		if (par - storedMoves > 0)
		{
			parBonus = 5000 + ((par - storedMoves) * 1000);
			gemsBonus = 2000;
		}
		if (par - storedMoves < 0)
		{
			parBonus = 5000 + ((par - storedMoves) * 1000);
			gemsBonus = 1000;
		}
		if (storedMoves > par*2)
		parBonus = 0;
		
		if (finishTime - startTime > 30)
		{
			timeBonus = 0;
		}
	
		if (finishTime - startTime <= 30)
		{
			// Pays 166 points per second under 30: finishing in 10 s gives 20 * 166 = 3320.
			timeBonus = (30 - (finishTime - startTime)) * 166;
		}
		
		// The 2000 bonus needs par or better and every gem found, in a level that created at least
		// one gem.
		if (storedMoves <= par && gemsFound == gemsCreated && gemsCreated != 0)
		{
			parAndGemsBonus = 2000;
		}else{
			parAndGemsBonus = 0;
		}
		
		// Example: par met exactly, 2 gems, 10 s and the combined bonus gives 5000 + 3000 + 3320 +
		// 2000 = 13320.
		finalScore = Mathf.RoundToInt(parBonus + (gemsFound*gemsBonus) + timeBonus + parAndGemsBonus);
		
		// Recentres the camera on (240, 160) * gameScale for isIphone and isIphone4, and on an
		// unscaled (512, 384) for isIpad.
		if (isIphone == true || isIphone4 == true)	
		Camera.main.transform.Translate(240 * gameScale - Camera.main.transform.position.x, 
		                                160 * gameScale - Camera.main.transform.position.y, 
		                                0);
		if (isIpad == true)
		Camera.main.transform.Translate(512 - Camera.main.transform.position.x, 
		                                384 - Camera.main.transform.position.y, 
		                                0);
		
		// Set again here because EndLevel can be entered directly with reset or back.
		levelEnded = true;
		bLevelLoaded = false;
		isMultiScreenHoriz = false;
		isMultiScreenVert = false;
		
		UIRemoveAll();
		UICleanup();
		
		StopCoroutine("CreateTutorialEffects()");
		
		if (status == levelEndStatus.win)
		{
			
			
			audioSource.volume = 1f;
			StopMusic();
			StartMusic(GameMusic.coins, 0.4f);
			PlaySoundWithStop(egyptWin);
			audioSource.volume = 0.3f;
			
			CreateBackgroundSprite();
			StartCoroutine(CreateConfetti(1));
			StartCoroutine(CreateFlash(2));
			
			if (isIphone == true)
			{
				so = new SpriteObject();
				so.Init(this, smIconMap);
				so.CreateSprite("gold pile", emptyObjectPrefab, 480, 312, 387, 187, 240, 155, 1, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
				
				so = new SpriteObject();
				so.Init(this, smIconMap);
				so.CreateSprite("wintext", emptyObjectPrefab, 376, 274, 1, 222, 245, 177, 3, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
			}
			
			if (isIphone4 == true)
			{
				so = new SpriteObject();
				so.Init(this, smIconMap2);
				so.CreateSprite("gold pile", emptyObjectPrefab, 960, 396, 0, 599, 480, 198, 1, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
				
				so = new SpriteObject();
				so.Init(this, smIconMap);
				so.CreateSprite("wintext", emptyObjectPrefab, 752, 554, 0, 287, 495, 354, 3, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
			}
			
			if (isIpad == true)
			{
				so = new SpriteObject();
				so.Init(this, smIconMap2);
				so.CreateSprite("gold pile", emptyObjectPrefab, 960, 396, 0, 599, 512, 262, 1, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
				
				so = new SpriteObject();
				so.Init(this, smIconMap);
				so.CreateSprite("wintext", emptyObjectPrefab, 752, 554, 0, 287, 527, 418, 3, SpriteObject.Directions.None);
				so.bDestructable = false;
				gameBoxes.Add(so);
			}
			
			
			// DrawScore runs as a coroutine, while SaveScore receives the same values immediately.
			StartCoroutine(DrawScore(finalScore, storedMoves, par, finishTime - startTime, gemsFound, gemsCreated));
			SaveScore(finalScore, storedMoves, par, finishTime - startTime, gemsFound, gemsCreated);
			
			ui = new UIButton();
			ui.Init(this, smIconMap, "levelselect");
			if (isIphone == true)
			{
				ui.CreateNormal(100, 34, 103, 0, 405, 20, 3);
				ui.CreateSelected(100, 34, 103, 36, 405, 20, 3);
			}
			if (isIphone4 == true || isIpad == true)
			{
				ui.CreateNormal(196, 68, 755, 152, 810, 40, 3);
				ui.CreateSelected(196, 68, 755, 224, 810, 40, 3);
			}
			ui.CanHighlight = true;
			so.bDestructable = false;
			uiButtons.Add(ui);
			
			// On desktop the level-select button is shifted 95 units left; the crystal2 button
			// below is hidden there.
			if (playMode == PlayMode.Desktop)
			{
				ui.soNormal.trnMain.Translate(-95, 0 * gameScale, 0);
				ui.soSelected.trnMain.Translate(-95, 0 * gameScale,  0);
			}
			
			ui = new UIButton();
			if (isIphone == true)
			{
				ui.Init(this, smIconMap, "crystal2");
				ui.CreateNormal(156, 40, 867, 133, 105, 18, 3);
				ui.CreateSelected(156, 40, 867, 133, 105, 18, 4);
			}
			if (isIphone4 == true || isIpad == true)
			{
				ui.Init(this, smIconMap, "crystal2");
				ui.CreateNormal(312, 72, 311, 953, 210, 40, 3);
				ui.CreateSelected(312, 72, 311, 953, 210, 40, 4);
			}
			ui.CanHighlight = true;
			ui.HilightClick = true;
			so.bDestructable = false;
			if (playMode == PlayMode.Desktop)
			{
				ui.Hide();
			}
			
			uiButtons.Add(ui);
			
			ui = new UIButton();
			ui.Init(this, smIconMap, "tryagainafterwinning");
			if (isIphone == true)
			{
				ui.CreateNormal(150, 34, 307, 0, 268, 20, 3);
				ui.CreateSelected(150, 34, 307, 36, 268, 20, 4);
			}
			if (isIphone4 == true || isIpad == true)
			{
				ui.CreateNormal(308, 70, 2, 953, 536, 40, 3);
				ui.CreateSelected(308, 70, 2, 953, 536, 40, 4);
			}
			ui.CanHighlight = true;
			ui.HilightClick = true;
			so.bDestructable = false;	
			uiButtons.Add(ui);
			
			if (playMode == PlayMode.Desktop)
			{
				ui.soNormal.trnMain.Translate(-219, 0 * gameScale, 0);
				ui.soSelected.trnMain.Translate(-219, 0 * gameScale,  0);
			}
			
			// Levels 1 to 60 advance by one, so winning level 60 sets 61. Raising highestLevel
			// unlocks the next level for CreateLocks, and SaveGame stores it.
			if (level >= 1 && level <= 60){
				
				level ++;
			}
			if (level >= highestLevel)
			{
				highestLevel = level;
			}
				
			SaveGame();
			SetUIRects();
			smIconMap.SortDrawingOrder();
			
			// Reached after winning level 22, since level has already been incremented.
			if (level == 23)
			{
				ShowAppirater(true);
			}
		}

		if (status == levelEndStatus.lose)
		{
			PostAchievement("1078713947", "Mummy's Curse - Lose a Level And Awaken A Mummy");
			
			StopMusic();
			audioSource.volume = 1f;
			PlaySoundWithStop(egyptLose);
			audioSource.volume = 0.3f;
			CreateBackgroundSprite();		
			StartCoroutine(CreateFlash(2));
			
			// Stops only a coroutine started by the name "StartCountDown"; stopcounting is raised
			// as well.
			StopCoroutine("StartCountDown");
			
			stopcounting = true;
			
			so = new SpriteObject();
			so.Init(this, smIconMap);
			if (isIphone == true)
			so.CreateSprite("losetext", emptyObjectPrefab, 374, 146, 4, 76, 240, 160, 20, SpriteObject.Directions.None);
			if (isIphone4 == true)
			so.CreateSprite("losetext", emptyObjectPrefab, 750, 286, 0, 0, 480, 320, 20, SpriteObject.Directions.None);
			if (isIpad == true)
			so.CreateSprite("losetext", emptyObjectPrefab, 750, 286, 0, 0, 512, 384, 20, SpriteObject.Directions.None);
			gameBoxes.Add(so);
			
			ui = new UIButton();
			ui.Init(this, smIconMap, "levelselect");
			if (isIphone == true)
			{
				ui.CreateNormal(150, 34, 458, 0, 150, 70, 0);
				ui.CreateSelected(150, 34, 458, 36, 150, 70, 0);
			}
			if (isIphone4 == true || isIpad == true)
			{
				// Init is called a second time with smIconMap2 for the larger layouts, after the
				// first Init above.
				ui.Init(this, smIconMap2, "levelselect");
				ui.CreateNormal(308, 70, 2, 2, 300, 140, 0);
				ui.CreateSelected(308, 70, 2, 2, 300, 140, 0);
			}
			ui.CanHighlight = true;
			ui.HilightClick = true;
			uiButtons.Add(ui);
			
			ui = new UIButton();
			ui.Init(this, smIconMap, "retry");
			if (isIphone == true)
			{
				ui.CreateNormal(150, 34, 307, 0, 330, 70, 0);
				ui.CreateSelected(150, 34, 307, 36, 330, 70, 0);
			}
			if (isIphone4 == true || isIpad == true)
			{
				ui.CreateNormal(308, 70, 2, 953, 660, 140, 0);
				ui.CreateSelected(308, 70, 2, 953, 660, 140, 0);
			}
			ui.CanHighlight = true;
			ui.HilightClick = true;
			uiButtons.Add(ui);
			
			SetUIRects();
		}
		
		if (status == levelEndStatus.reset)
		{
			// Intro levels -10, -20 and -30 switch to -1, -2 and -3 once the matching PlayerPrefs
			// key holds 1.
			if (level == -10 && PlayerPrefs.GetInt("-10introPlayed") == 1){level = -1;}
			if (level == -20 && PlayerPrefs.GetInt("-20introPlayed") == 1){level = -2;}
			if (level == -30 && PlayerPrefs.GetInt("-30introPlayed") == 1){level = -3;}
			
			LevelCleanUp();
			UIRemoveAll();
			UICleanup();
			// LevelStart runs 0.5 s later through Invoke, after cleanup has finished.
			Invoke("LevelStart", 0.5f);
		}
		
		if (status == levelEndStatus.back)
		{
			LevelCleanUp();
			UIRemoveAll();
			UICleanup();
			// Level 0 is what LevelStart gets for the back path.
			level = 0;
			Invoke("LevelStart", 0.5f);

		}
		
		// Gem counters reset for every status, but only after scoring has used them.
		gemsCreated = 0;
		gemsFound = 0;
	}
}
