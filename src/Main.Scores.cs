/*
 * Keeps per-level results in PlayerPrefs, shows them in a level-stats popup, clears level and UI
 * objects between screens, and sends scores and achievements through the crystal object. SaveScore
 * is the write path: it stores best score, moves and gems per level, keeps running totals, then
 * posts achievements and leaderboards from the stored values. LevelStatsPopup reads the same keys
 * back. Its open call keeps the popup objects in fields, and a later call with "close" destroys
 * them, so close must follow an open. All methods share the gameBoxes, uiButtons, uiNumbers,
 * uiNumbersSmall and alMovesWithCamera lists.
 */
using UnityEngine;

public partial class Main : MonoBehaviour {

	/// <summary>
	/// Resets per-level counters and flags. Sprites in gameBoxes are only flagged with bRemove, and
	/// only while levelEnded is true; the list itself is not changed here.
	/// </summary>
	public void LevelCleanUp(){
		greensCreated = 0;
		redsCreated = 0;
		lightRedsCreated = 0;
		redsLeft = 0;
		moves = 0;
		winTime = 2.5f;
		bCheckingSpinnerSpinning = false;
		swingingRopeClickedToWin = true;
		isHighScoreUp = false;
		drumRollOccured = false;
		isMenuAnimating = false;
		bMenuUp = false;
		//Delete all game object level data.
		lcui = 0;
		while(lcui < gameBoxes.Count){
			lcuSprite = (SpriteObject) gameBoxes[lcui];
			if(levelEnded){
				lcuSprite.bRemove = true;
			}
		lcui++;
		}
	}
	
	/// <summary>
	/// The camera transform is the only entry kept. After a removal the index stays, so the
	/// entry that shifts into the slot is checked too.
	/// </summary>
	void ClearALMovesWithCamera(){
		calmwci = 0;
		// Example: for [A, Main Camera, B], index 0 removes A and steps back to -1, then to 0,
		// where the camera is kept; index 1 then removes B.
		while(calmwci < alMovesWithCamera.Count){
			calmwcTransform = (Transform) alMovesWithCamera[calmwci];
			if(calmwcTransform.name != "Main Camera"){
				alMovesWithCamera.Remove(calmwcTransform);
				calmwci--;
			}
		calmwci++;
		}
	}
	
	/// <summary>
	/// Buttons are only flagged for removal, but bitmap numbers are destroyed here. Each number
	/// loop restarts from index 0 after every removal, so no entry is skipped when the list shifts.
	/// A pass that removes nothing ends the loop, which happens at once when levelEnded is false.
	/// </summary>
	public void UIRemoveAll(){
		ucui = 0;
		while(ucui < uiButtons.Count){
			ucuButton = (UIButton)uiButtons[ucui];
			ucuButton.bRemove = true;
		ucui++;
		}
		
		bFound = false;
		while(true){
			bFound = false;
			ucui = 0;
			while(ucui < uiNumbers.Count){
				ucuNumber = (BitmapFont)uiNumbers[ucui];
				if(levelEnded){
					uiNumbers.Remove(ucuNumber);
					// Only the first digit's transform is checked. It is taken out of
					// alMovesWithCamera before Destroy so that list holds no transform of a
					// destroyed number.
					if(alMovesWithCamera.Contains(ucuNumber.soNums[0].trnMain)){
						alMovesWithCamera.Remove(ucuNumber.soNums[0].trnMain);
					}
					ucuNumber.Destroy();
					ucuNumber = null;
					bFound = true;
					break;
				}
			ucui++;
			}
			if(bFound == false){
				break;
			}
		}
		
		bFound = false;
		while(true){
			bFound = false;
			ucui = 0;
			// Same restart-after-removal pass as above, for the small font list.
			while(ucui < uiNumbersSmall.Count){
				ucuNumberSmall = (BitmapFontSmall)uiNumbersSmall[ucui];
				if(levelEnded){
					uiNumbersSmall.Remove(ucuNumberSmall);
					if(alMovesWithCamera.Contains(ucuNumberSmall.soNums[0].trnMain)){
						alMovesWithCamera.Remove(ucuNumberSmall.soNums[0].trnMain);
					}
					ucuNumberSmall.Destroy();
					ucuNumberSmall = null;
					bFound = true;
					break;
				}
			ucui++;
			}
			if(bFound == false){
				break;
			}
		}
	}

	/// <summary>
	/// levelEnded must be true here, because LevelCleanUp and UIRemoveAll act on their lists only
	/// while it is.
	/// </summary>
	public void LoadLevelSelect(int whichscreen){
		mouseState = MouseState.none;
		levelEnded = true;
		level = whichscreen;
		EndLevel(Main.levelEndStatus.reset);
	}
	
	#region LevelStatsCode
	/// <summary>
	/// sLevel is either "close" or a level number as text; anything else makes int.Parse throw when
	/// the level has no stored score. A level whose levelScore is 0, the GetInt default, starts at
	/// once. Any other level opens the stats popup, whose objects live in fields until the close
	/// call.
	/// </summary>
	public void LevelStatsPopup(string sLevel, UIButton lspButton){
		if(sLevel == "close"){
			isHighScoreUp = false;
			// Puts the level button back at the position saved when the popup opened, and back on
			// draw layer 2.
			lspLastButton.soNormal.trnMain.position = new Vector3(lspButtonX, lspButtonY, lspButton.soNormal.trnMain.position.z);
			lspLastButton.soNormal.sprMain.drawLayer = 2;
			
			gameBoxes.Remove(levelStatsBackground);
			levelStatsBackground.DestroySprite();
			uiButtons.Remove(play);
			play.Destroy();
			uiButtons.Remove(closeLevelStatsPopup);
			closeLevelStatsPopup.Destroy();
			uiNumbers.Remove(lspScore);
			uiNumbers.Remove(lspPar);
			uiNumbers.Remove(lspGems);
			uiNumbers.Remove(lspParLevel);
			uiNumbers.Remove(lspGemsLevel);
			lspScore.Destroy();
			lspPar.Destroy();
			lspGems.Destroy();
			lspParLevel.Destroy();
			lspGemsLevel.Destroy();
			
			// Called after the button list changes, as on the open path.
			SetUIRects();
			
			smBackgrounds.SortDrawingOrder();
			smIconMap.SortDrawingOrder();
		}
		else{
			// A level with no stored score has no stats to show, so it fades out and restarts at
			// that level.
			if(PlayerPrefs.GetInt("levelScore" + sLevel) == 0){
				level = int.Parse(sLevel);
				cameraFade.FadeOut(1.0f);
				EndLevel(Main.levelEndStatus.reset);
			}
			else{
				lspLastButton = lspButton;
				lspButtonX = lspButton.soNormal.trnMain.position.x;
				lspButtonY = lspButton.soNormal.trnMain.position.y;
				isHighScoreUp = true;
				levelStatsBackground = new SpriteObject();
				levelStatsBackground.Init(this, smBackgrounds);
				// Both branches use the same source rect. On iPad the position gets a fixed +32,
				// +64 on top of the gameScale-scaled one; the level button below uses the same
				// offset.
				if(isIphone || isIphone4){
					levelStatsBackground.CreateSprite("levelstatsbackground", emptyObjectPrefab, 200*gameScale, 122*gameScale, 312*gameScale, 390*gameScale, 240*gameScale, 190*gameScale, 5, SpriteObject.Directions.None);
				}
				if(isIpad){
					levelStatsBackground.CreateSprite("levelstatsbackground", emptyObjectPrefab, 200*gameScale, 122*gameScale, 312*gameScale, 390*gameScale, (240*gameScale)+32, (190*gameScale)+64, 5, SpriteObject.Directions.None);
				}
				levelStatsBackground.bDestructable = false;
				gameBoxes.Add(levelStatsBackground);
				play = new UIButton();
				play.Init(this, smIconMap, "play" + sLevel);
				if (isIphone){
					play.CreateNormal(100, 34, 205, 0, 290, 110, 0);
				}
				// The iPhone4 and iPad button comes from a different atlas rect and is rotated 90
				// degrees. Its screenHeight and screenWidth are set to the rotated 70 by 206 size.
				if(isIphone4 || isIpad){
					play.CreateNormal(70, 206, 951, 0, 580, 220, 0);
					play.soNormal.trnMain.Rotate(0, 0, 90);
					play.soNormal.screenHeight = 70;
					play.soNormal.screenWidth = 206;
					play.CanHighlight = true;
					play.HilightClick = true;
				}
				play.soNormal.IncreaseMouseRect(0, 0.3f);
				uiButtons.Add(play);
				closeLevelStatsPopup = new UIButton();
				closeLevelStatsPopup.Init(this, smIconMap, "closeLevelStatsPopup");
				if (isIphone){
					closeLevelStatsPopup.CreateNormal(100, 34, 921, 0, 190, 110, 0);
				}
				if(isIpad || isIphone4){
					closeLevelStatsPopup.CreateNormal(200, 66, 753, 3, 380, 220, 0);
				}
				closeLevelStatsPopup.soNormal.IncreaseMouseRect(0, 0.3f);
				closeLevelStatsPopup.CanHighlight = true;
				closeLevelStatsPopup.HilightClick = true;
				uiButtons.Add(closeLevelStatsPopup);
				// Every level button except "60" moves onto the popup and goes to draw layer 6,
				// one above the background's 5. The close branch moves it back.
				if(lspButton.sName != "60"){   // Upside look fix.
					if(isIphone || isIphone4){
						lspButton.soNormal.trnMain.position = new Vector3( 219*gameScale, 190*gameScale, lspButton.soNormal.trnMain.position.z);
					}
					if(isIpad){
						lspButton.soNormal.trnMain.position = new Vector3( (219*gameScale)+32, (190*gameScale)+64, lspButton.soNormal.trnMain.position.z);
					}
					lspButton.soNormal.sprMain.drawLayer = 6;
				}
				// Five numbers follow: best score, fewest moves, most gems, par and the level's
				// gem total, all read from keys SaveScore writes. Each one is added to uiNumbers
				// so the close branch and UIRemoveAll can find it.
				lspScore = new BitmapFont();
				lspScore.Init(this);
				lspScore.CreateNumberFont(5);
				lspScore.ScaleXY(0.45f, 0.45f);
				if(isIphone){
					lspScore.DisplayNumber(PlayerPrefs.GetInt("levelScore" + sLevel).ToString(), 250, 88);
				}
				if(isIphone4){
					lspScore.DisplayNumber(PlayerPrefs.GetInt("levelScore" + sLevel).ToString(), 500, 176);
				}
				if(isIpad){
					lspScore.DisplayNumber(PlayerPrefs.GetInt("levelScore" + sLevel).ToString(), 532, 240);
				}
				lspScore.Show();
				uiNumbers.Add(lspScore);
				lspPar = new BitmapFont();
				lspPar.Init(this);
				lspPar.CreateNumberFont(5);
				lspPar.textJustify = TextJustify.right;
				lspPar.ScaleXY(0.45f, 0.45f);
				if(isIphone){
					lspPar.DisplayNumber(PlayerPrefs.GetInt("levelPar" + sLevel).ToString(), 205, 123);
				}
				if(isIphone4){
					lspPar.DisplayNumber(PlayerPrefs.GetInt("levelPar" + sLevel).ToString(), 458, 246);
				}
				if(isIpad){
					lspPar.DisplayNumber(PlayerPrefs.GetInt("levelPar" + sLevel).ToString(), 490, 310);
				}
				lspPar.Show();
				uiNumbers.Add(lspPar);
				lspGems = new BitmapFont();
				lspGems.Init(this);
				lspGems.CreateNumberFont(5);
				lspGems.ScaleXY(0.45f, 0.45f);
				if(isIphone){
					lspGems.DisplayNumber(PlayerPrefs.GetInt("levelGems" + sLevel).ToString(), 256, 160);
				}
				if(isIphone4){
					lspGems.DisplayNumber(PlayerPrefs.GetInt("levelGems" + sLevel).ToString(), 512, 320);
				}
				if(isIpad){
					lspGems.DisplayNumber(PlayerPrefs.GetInt("levelGems" + sLevel).ToString(), 544, 384);
				}
				lspGems.Show();
				uiNumbers.Add(lspGems);
				lspParLevel = new BitmapFont();
				lspParLevel.Init(this);
				lspParLevel.CreateNumberFont(5);
				lspParLevel.ScaleXY(0.45f, 0.45f);
				if(isIphone){
					lspParLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelPar" + sLevel).ToString(), 281, 123);
				}
				if(isIphone4){
					lspParLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelPar" + sLevel).ToString(), 562, 246);
				}
				if(isIpad){
					lspParLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelPar" + sLevel).ToString(), 594, 310);
				}
				lspParLevel.Show();
				uiNumbers.Add(lspParLevel);
				lspGemsLevel = new BitmapFont();
				lspGemsLevel.Init(this);
				lspGemsLevel.CreateNumberFont(5);
				lspGemsLevel.ScaleXY(0.45f, 0.45f);
				if(isIphone){
					lspGemsLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelGems" + sLevel).ToString(), 281, 160);
				}
				if(isIphone4){
					lspGemsLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelGems" + sLevel).ToString(), 562, 320);
				}
				if(isIpad){
					lspGemsLevel.DisplayNumber(PlayerPrefs.GetInt("totalLevelGems" + sLevel).ToString(), 594, 384);
				}
				lspGemsLevel.Show();
				uiNumbers.Add(lspGemsLevel);
				smIconMap.SortDrawingOrder();
				smBackgrounds.SortDrawingOrder();
				SetUIRects();
			}
		}
	}
	#endregion LevelStatsCode
	
	/// <summary>
	/// Marks level-select buttons, picked out by names of at most two characters that parse as
	/// level numbers. Only levels from 1 up to highestLevel minus one are marked; with highestLevel
	/// 5, buttons 1 to 4 qualify. A short name that is not numeric makes int.Parse throw.
	/// </summary>
	public void DisplayParAndGemIcons(){
		dpagi = 0;
		while (dpagi < uiButtons.Count){
			dpagButton = (UIButton)uiButtons[dpagi];
			if(dpagButton.sName.Length <= 2){
				if(int.Parse(dpagButton.sName) < highestLevel){
					if(int.Parse(dpagButton.sName) > 0){
						// Par met tints the button; all gems met adds a separate indicator sprite.
						if(PlayerPrefs.GetInt("levelParMet" + dpagButton.sName) == 1){
							dpagButton.soNormal.sprMain.SetColor(new Color(1, 0.9372549f, 0.39215687f, 1));
						}
						if(PlayerPrefs.GetInt("levelGemsMet" + dpagButton.sName) == 1){
							so = new SpriteObject();
							so.Init(this, smBackgrounds);
							// The indicator is centred on the button's x and sits 9*gameScale
							// below its y. It is not destructable, so it stays in gameBoxes like
							// the popup background.
							so.CreateSprite("gemIndicator for level " + dpagButton.sName, emptyObjectPrefab, 48*gameScale, 18*gameScale, 464*gameScale, 371*gameScale, (int)dpagButton.soNormal.trnMain.position.x, ((int)dpagButton.soNormal.trnMain.position.y)-(9*gameScale), 1, SpriteObject.Directions.None);
							so.bDestructable = false;
							gameBoxes.Add(so);
						}
					}
				}
			}
			// Runs once per button, including buttons that get no change.
			smBackgrounds.SortDrawingOrder();
		dpagi++;
		}
	}
	
	/// <summary>
	/// Maps the level to its leaderboard id and posts nothing when crystal tests false.
	/// </summary>
	public void PostLeaderboard(int leaderboardLevel, float score){
		if (crystal) {
			crystal.PostLeaderboardResult(GetLeaderboardID(leaderboardLevel), score, false);
		}
	}
	
	public void PostGameCenterLeaderboard(string leaderboardID, float score){
		if (crystal) {
			// The id with "0" appended is passed as an extra argument, the same form
			// GetGameCenterLeaderboardID builds.
			crystal.PostLeaderboardResult(leaderboardID, score, false, leaderboardID + "0");
		}
	}
	
	/// <summary>
	/// The local "MT" flag is set even when crystal is absent. In desktop mode a six-second banner
	/// starts at y -60. achieveID must parse as a long for AchievementString.
	/// </summary>
	public void PostAchievement(string achieveID, string achievementDescription){
		PlayerPrefs.SetInt("MT" + achieveID, 1);
		if(crystal){
			crystal.PostAchievement(achieveID, true, achievementDescription, false, achieveID + "0");
		}
		if(playMode == PlayMode.Desktop){
			PlaySoundWithStop(gemCatch);
			bShowAchievement = true;
			fShowAchievementEnd = Time.time + 6;
			fYAchievement = -60;
			guiAchievementDescription = AchievementString(long.Parse(achieveID));
		}
	}
	
	public string GetGameCenterLeaderboardID(int levelNumber){
		return GetLeaderboardID(levelNumber) + "0";
	}
	
	/// <summary>
	/// Covers levels 1 to 60. For any other number the shared field is left as it was, so the
	/// previous call's id is returned.
	/// </summary>
	public string GetLeaderboardID(int levelNumber){
		switch(levelNumber){
			 case  1: leaderBoardID = "1061562948"; break;
			 case  2: leaderBoardID = "1062330741"; break;
			 case  3: leaderBoardID = "1062354601"; break;
			 case  4: leaderBoardID = "1062424088"; break;
			 case  5: leaderBoardID = "1062406253"; break;
			 case  6: leaderBoardID = "1062385474"; break;
			 case  7: leaderBoardID = "1062364555"; break;
			 case  8: leaderBoardID = "1062449500"; break;
			 case  9: leaderBoardID = "1062389991"; break;
			 case 10: leaderBoardID = "1062404972"; break;
			 case 11: leaderBoardID = "1062446573"; break;
			 case 12: leaderBoardID = "1062516117"; break;
			 case 13: leaderBoardID = "1062453572"; break;
			 case 14: leaderBoardID = "1062464695"; break;
			 case 15: leaderBoardID = "1062448760"; break;
			 case 16: leaderBoardID = "1062458693"; break;
			 case 17: leaderBoardID = "1062536117"; break;
			 case 18: leaderBoardID = "1062456701"; break;
			 case 19: leaderBoardID = "1062480507"; break;
			 case 20: leaderBoardID = "1062422993"; break;
			 case 21: leaderBoardID = "1062550013"; break;
			 case 22: leaderBoardID = "1062495435"; break;
			 case 23: leaderBoardID = "1062425884"; break;
			 case 24: leaderBoardID = "1062482495"; break;
			 case 25: leaderBoardID = "1062436878"; break;
			 case 26: leaderBoardID = "1062512299"; break;
			 case 27: leaderBoardID = "1062474604"; break;
			 case 28: leaderBoardID = "1062515313"; break;
			 case 29: leaderBoardID = "1062446779"; break;
			 case 30: leaderBoardID = "1062538195"; break;
			 case 31: leaderBoardID = "1062444909"; break;
			 case 32: leaderBoardID = "1062484699"; break;
			 case 33: leaderBoardID = "1062444919"; break;
			 case 34: leaderBoardID = "1062561077"; break;
			 case 35: leaderBoardID = "1062479982"; break;
			 case 36: leaderBoardID = "1062552429"; break;
			 case 37: leaderBoardID = "1062583184"; break;
			 case 38: leaderBoardID = "1062527700"; break;
			 case 39: leaderBoardID = "1062563431"; break;
			 case 40: leaderBoardID = "1062490978"; break;
			 case 41: leaderBoardID = "1062498859"; break;
			 case 42: leaderBoardID = "1062530735"; break;
			 case 43: leaderBoardID = "1062560391"; break;
			 case 44: leaderBoardID = "1062585249"; break;
			 case 45: leaderBoardID = "1062547530"; break;
			 case 46: leaderBoardID = "1062558452"; break;
			 case 47: leaderBoardID = "1062496937"; break;
			 case 48: leaderBoardID = "1062617031"; break;
			 case 49: leaderBoardID = "1062503927"; break;
			 case 50: leaderBoardID = "1062592184"; break;
			 case 51: leaderBoardID = "1062529756"; break;
			 case 52: leaderBoardID = "1062558499"; break;
			 case 53: leaderBoardID = "1062611110"; break;
			 case 54: leaderBoardID = "1062547589"; break;
			 case 55: leaderBoardID = "1062547594"; break;
			 case 56: leaderBoardID = "1062518895"; break;
			 case 57: leaderBoardID = "1062515946"; break;
			 case 58: leaderBoardID = "1062579357"; break;
			 case 59: leaderBoardID = "1062607268"; break;
			 case 60: leaderBoardID = "1062525866"; break;
		}
	return leaderBoardID;
	}
	
	public void SaveScore(float fScore, int iMoves, int iPar, float fTime, int iGemsCollected, int iGems){
		int l = level;
		// Collected gems are added to the running total only when the level played is the highest
		// reached; replaying an earlier level adds nothing.
		if(level == highestLevel){
			PlayerPrefs.SetInt("totalGemsCollected", PlayerPrefs.GetInt("totalGemsCollected") + iGemsCollected);
		}
		// Par and gem totals for the level are overwritten on every call.
		PlayerPrefs.SetInt("totalLevelPar" + l, iPar);
		PlayerPrefs.SetInt("totalLevelGems" + l, iGems);
		
		// The old best is subtracted from the total and from its chapter total, then the new one
		// is added, so the totals stay the sum of best scores. Example: old 500, new 700, total
		// 2000 goes to 1500, then to 2200. The check truncates while the store rounds, so 499.6
		// against a stored 500 is not saved.
		if((PlayerPrefs.GetInt("levelScore" + l) <= (int)fScore) || (PlayerPrefs.GetInt("levelScore" + l) == 0)){
			
			PlayerPrefs.SetInt("totalScore",PlayerPrefs.GetInt("totalScore") - PlayerPrefs.GetInt("levelScore" + l));
			// Chapters are levels 1 to 20, 21 to 40 and 41 to 60; any other level changes only
			// totalScore.
			if(level>=1 && level<=20){
				PlayerPrefs.SetInt("chapter1score",PlayerPrefs.GetInt("chapter1score") - PlayerPrefs.GetInt("levelScore" + l));
			}
			if(level>=21 && level<=40){
				PlayerPrefs.SetInt("chapter2score",PlayerPrefs.GetInt("chapter2score") - PlayerPrefs.GetInt("levelScore" + l));
			}
			if(level>=41 && level<=60){
				PlayerPrefs.SetInt("chapter3score",PlayerPrefs.GetInt("chapter3score") - PlayerPrefs.GetInt("levelScore" + l));
			}
			
			PlayerPrefs.SetInt("levelScore" + l, Mathf.RoundToInt(fScore));
			
			PlayerPrefs.SetInt("totalScore",PlayerPrefs.GetInt("totalScore") + PlayerPrefs.GetInt("levelScore" + l));
			if(level>=1 && level<=20){
				PlayerPrefs.SetInt("chapter1score",PlayerPrefs.GetInt("chapter1score") + PlayerPrefs.GetInt("levelScore" + l));
			}
			if(level>=21 && level<=40){
				PlayerPrefs.SetInt("chapter2score",PlayerPrefs.GetInt("chapter2score") + PlayerPrefs.GetInt("levelScore" + l));
			}
			if(level>=41 && level<=60){
				PlayerPrefs.SetInt("chapter3score",PlayerPrefs.GetInt("chapter3score") + PlayerPrefs.GetInt("levelScore" + l));
			}
			
		}
		
		// Keeps the fewest moves, with 0 read as "no record yet".
		if((PlayerPrefs.GetInt("levelPar" + l) >= iMoves) || (PlayerPrefs.GetInt("levelPar" + l) == 0)){
			PlayerPrefs.SetInt("levelPar" + l, iMoves);
		}
		
		// Keeps the most gems collected, with 0 read as "no record yet".
		if((PlayerPrefs.GetInt("levelGems" + l) <= iGemsCollected) || (PlayerPrefs.GetInt("levelGems" + l) == 0)){
			PlayerPrefs.SetInt("levelGems" + l, iGemsCollected);
		}
	
		// Par is met when moves are at or under par. The per-level flag makes totalLevelParMet
		// count each level once.
		if(iPar - iMoves >= 0){
			if(PlayerPrefs.GetInt("levelParMet" + l) == 0){
				PlayerPrefs.SetInt("levelParMet" + l, 1);
				PlayerPrefs.SetInt("totalLevelParMet", PlayerPrefs.GetInt("totalLevelParMet") + 1);
			}
		}
	
		// A finish time of 30 or less sets the time flag that the all-levels check below reads.
		if(fTime <=30){
			if(PlayerPrefs.GetInt("levelTimeMet" + l) == 0){
				PlayerPrefs.SetInt("levelTimeMet" + l, 1);
			}
		}
		
		// All gems met means every gem in the level was collected; no total is kept for this flag.
		if(iGems - iGemsCollected == 0){
			if(PlayerPrefs.GetInt("levelGemsMet" + l) == 0){
				PlayerPrefs.SetInt("levelGemsMet" + l, 1);
			}
		}
		
		// Achievements are checked against stored data on every call, so once a condition holds
		// the same achievement is posted again on each later save.
		if(PlayerPrefs.GetInt("levelScore44", 0) != 0){
			PostAchievement("1078740877", "Swish! - Beat level 44");	
		}
		
		if(PlayerPrefs.GetInt("levelScore60", 0) != 0){
			PostAchievement("936097925", "King of The Pyramid - Beat The Game");	
		}
			
		if(PlayerPrefs.GetInt("levelScore20", 0) != 0){
			PostAchievement("936112992", "Rookie Adventurer - Beat The First 20 Puzzles");	
		}
		
		if(PlayerPrefs.GetInt("levelScore40", 0) != 0){
			PostAchievement("936177480", "Experienced Adventurer - Beat The First 40 Puzzles");	
		}
		
		if(PlayerPrefs.GetInt("levelScore52", 0) != 0){
			PostAchievement("1100612198", "Catapulteer - Beat Level 52");	
		}
		
		if(PlayerPrefs.GetInt("totalLevelParMet") >= 10){
			PostAchievement("936131953", "Pro Puzzler - Beat 10 Levels at or Under Par");
		}
		
		if(PlayerPrefs.GetInt("totalLevelParMet") >= 35){
			PostAchievement("936186000", "Mastermind - Beat 35 Levels at or Under Par");
		}
		
		if(PlayerPrefs.GetInt("totalGemsCollected") >= 20){
			PostAchievement("1078794306", "Gem Connoisseur - Discover and Collect 20 Gems");
		}
		
		if(PlayerPrefs.GetInt("totalGemsCollected") >= 40){
			PostAchievement("1078775497", "Gem Obsessed - Discover and Collect 40 Gems");
		}
		
		if(PlayerPrefs.GetInt("totalGemsCollected") >= 100){
			PostAchievement("936139937", "Gem Hoarder - Discover and Collect Every Gem");
		}
		
		if(fTime >=45){
			PostAchievement("1078761720", "Patience is a Virtue - Take 45 Seconds to Beat a Level");
		}
		
		// Both speed achievements need level 3 or higher.
		if(fTime < 10 && level >= 3){
			PostAchievement("936156416", "Speed King - Beat A Level in Under 10 Seconds");
		}
		
		if(fTime < 5 && level >= 3){
			PostAchievement("936141498", "Speed Demon - Beat A Level in Under 5 Seconds");
		}
		
		// True only when level is 2.
		if(level-1 == 1){
			PostAchievement("936130428", "Treasure Hunter - Save your First Gold Piece");
		}
		
		// Every one of the 60 levels must have its flag set to 1; one level without it makes the
		// result false.
		ssli = 1;
		allTimeMet = true;
		while(ssli <= 60){
			if(PlayerPrefs.GetInt("levelTimeMet" + ssli.ToString()) != 1){
				allTimeMet = false;
			}
		ssli++;
		}
		if(allTimeMet){
			PostAchievement("1078727614", "Always On Time - Beat Every Level Under 30 Seconds");	
		}
		
		ssli = 1;
		allParMet = true;
		while(ssli <= 60){
			if(PlayerPrefs.GetInt("levelParMet" + ssli.ToString()) != 1){
				allParMet = false;
			}
		ssli++;
		}
		ssli = 1;
		allGemsMet = true;
		while(ssli <= 60){
			if(PlayerPrefs.GetInt("levelGemsMet" + ssli.ToString()) != 1){
				allGemsMet = false;
			}
		ssli++;
		}
		if(allParMet && allGemsMet){
			PostAchievement("936225574", "Ultimate Mastermind - Beat All Levels At Par With All Gems");
		}
		
		// Leaderboards receive the stored best and totals, not this run's score.
		PostLeaderboard(l, PlayerPrefs.GetInt("levelScore" + l));
		PostGameCenterLeaderboard("1062597549", PlayerPrefs.GetInt("totalScore"));
		PostGameCenterLeaderboard("1150435696", PlayerPrefs.GetInt("chapter1score"));
		PostGameCenterLeaderboard("1150441630", PlayerPrefs.GetInt("chapter2score"));
		PostGameCenterLeaderboard("1150459549", PlayerPrefs.GetInt("chapter3score"));
	}
}
