/*
 * Builds the sprites and buttons for the current screen and runs a rotating "checking" spinner.
 * CreateUI branches on level: level 1 or more gets an in-game bar with menu and reset buttons,
 * level and par digits and, on multi-screen levels, an animated cursor; level 0 gets main-menu
 * buttons. The device flags isIphone, isIphone4 and isIpad pick the sprite-sheet regions and the
 * positions. New objects go into the shared lists gameBoxes, uiButtons and uiNumbersSmall, and the
 * in-game pieces are parented to the main camera. CheckingSpinner reuses uiBarTextSO and its
 * zorder, so it depends on CreateUI having built it first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class Main : MonoBehaviour
{
	/// <summary>
	/// Does all of its work in one call: the level-dependent setup, then the sorting of the sprite
	/// managers and SetUIRects at the end. A negative level matches neither branch, so only that
	/// sorting and SetUIRects run.
	/// </summary>
	private void CreateUI()
	{
		// Each device flag below is tested on its own rather than with else, so only the branch
		// whose flag is set adds its objects.
		if(level >= 1)
		{
			if(isIphone)
			{
				uiBarSO = new SpriteObject();
				uiBarSO.Init(this, smIconMap);
				
				// The position arguments come from the camera's current position, so the bar is
				// placed around wherever the camera is when CreateUI runs.
				uiBarSO.CreateSprite("uibar", emptyObjectPrefab, 480, 14, 386, 499, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 153, 1, SpriteObject.Directions.None);
				uiBarSO.bDestructable = false;
				gameBoxes.Add(uiBarSO);
				
				uiBarTextSO = new SpriteObject();
				uiBarTextSO.Init(this, smIconMap);
				
				// The text strip shown on the bar depends on the level band: 1–20, 21–40 or 41–60
				// each take a different region. For level 61 or more, none of the three ranges
				// matches, so no sprite is created on uiBarTextSO.
				if(level >= 1 && level <= 20)
				{
					uiBarTextSO.CreateSprite("uibar", emptyObjectPrefab, 90, 10, 934, 75, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 155, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 21 && level <= 40)
				{
					uiBarTextSO.CreateSprite("uibar", emptyObjectPrefab, 122, 10, 901, 99, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 155, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 41 && level <= 60)
				{
					uiBarTextSO.CreateSprite("uibar", emptyObjectPrefab, 130, 10, 894, 87, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 155, 2, SpriteObject.Directions.None);
				}
				
				uiBarTextSO.bDestructable = false;
				gameBoxes.Add(uiBarTextSO);
			}
			
			if(isIpad)
			{
				// The HD devices load the HD materials into both icon managers before any sprite
				// is created. The bar then takes smIconMap2 and the text takes smIconMap.
				LoadMaterial(smIconMap, "mat_IconMapHD1");
				LoadMaterial(smIconMap2, "mat_IconMapHD2");
	
				
				uiBarSO = new SpriteObject();
				uiBarSO.Init(this, smIconMap2);
				
				uiBarSO.CreateSprite("uibar", emptyObjectPrefab, 960, 27, 1, 997, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 307, 1, SpriteObject.Directions.None);
				uiBarSO.bDestructable = false;
				gameBoxes.Add(uiBarSO);
	
				
				uiBarTextSO = new SpriteObject();
				uiBarTextSO.Init(this, smIconMap);
				
				if(level >= 1 && level <= 20)
				{	
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 176, 16, 841, 702, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 21 && level <= 40)
				{
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 258, 16, 759, 725, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 41 && level <= 60)
				{
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 240, 16, 776, 750, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				uiBarTextSO.bDestructable = false;
				gameBoxes.Add(uiBarTextSO);
			}
			
			// Same setup as the iPad branch, with identical regions and camera offsets for the bar
			// and text.
			if(isIphone4)
			{
				LoadMaterial(smIconMap, "mat_IconMapHD1");
				LoadMaterial(smIconMap2, "mat_IconMapHD2");
	
				
				uiBarSO = new SpriteObject();
				uiBarSO.Init(this, smIconMap2);
				
				uiBarSO.CreateSprite("uibar", emptyObjectPrefab, 960, 27, 1, 997, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 307, 1, SpriteObject.Directions.None);
				uiBarSO.bDestructable = false;
				gameBoxes.Add(uiBarSO);
	
				
				uiBarTextSO = new SpriteObject();
				uiBarTextSO.Init(this, smIconMap);
				
				if(level >= 1 && level <= 20)
				{	
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 176, 16, 841, 702, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 21 && level <= 40)
				{
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 258, 16, 759, 725, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				if(level >= 41 && level <= 60)
				{
					uiBarTextSO.CreateSprite("uitext", emptyObjectPrefab, 240, 16, 776, 750, (int)Camera.main.transform.position.x, (int)Camera.main.transform.position.y + 311, 2, SpriteObject.Directions.None);
				}
				
				uiBarTextSO.bDestructable = false;
				gameBoxes.Add(uiBarTextSO);
			}
			
			
			
			// The menu button has a normal sprite and a selected sprite at the same position. The
			// selected one is created with the next draw-order value, 3 instead of 2, so it draws
			// above the normal sprite.
			uiBack = new UIButton();
			uiBack.Init(this, smIconMap, "menu");
			
			if(isIphone)
			{
				uiBack.CreateNormal(34, 36, 741, 2, (int)Camera.main.transform.position.x + 224, (int)Camera.main.transform.position.y + 142, 2);
				uiBack.CreateSelected(34, 36, 808, 2, (int)Camera.main.transform.position.x + 224, (int)Camera.main.transform.position.y + 142, 3);
			}
			
			if(isIphone4)
			{				
				uiBack.CreateNormal(64, 64, 756, 298, (int)Camera.main.transform.position.x + 448, (int)Camera.main.transform.position.y + 288, 2);
				uiBack.CreateSelected(64, 64, 890, 298, (int)Camera.main.transform.position.x + 448, (int)Camera.main.transform.position.y + 288, 3);
			}
			
			if(isIpad)
			{				
				// The iPad uses the iPhone 4 offsets moved by 32 left and 64 down, for example x +
				// 448 - 32 = x + 416.
				uiBack.CreateNormal(64, 64, 756, 298, (int)Camera.main.transform.position.x + 448 - 32, (int)Camera.main.transform.position.y + 288 - 64, 2);
				uiBack.CreateSelected(64, 64, 890, 298, (int)Camera.main.transform.position.x + 448 - 32, (int)Camera.main.transform.position.y + 288 - 64, 3);
			}
			
			uiBack.CanHighlight = true;
			
			// Outside desktop mode the normal sprite's mouse rect is enlarged by the factor 0.3,
			// which makes the touch target bigger than the drawn button.
			if(playMode != PlayMode.Desktop)
			{
				uiBack.soNormal.IncreaseMouseRect(0.3f);
			}
			
			uiButtons.Add(uiBack);
		
			
			uiReset = new UIButton();
			uiReset.Init(this, smIconMap, "reset");
			
			if(isIphone)
			{
				uiReset.CreateNormal(34, 36, 775, 2, (int)Camera.main.transform.position.x - 223, (int)Camera.main.transform.position.y + 142, 2);
				uiReset.CreateSelected(34, 36, 842, 2, (int)Camera.main.transform.position.x - 223, (int)Camera.main.transform.position.y + 142, 3);
			}
			
			if(isIphone4)
			{
				uiReset.CreateNormal(64, 64, 822, 298, (int)Camera.main.transform.position.x - 448, (int)Camera.main.transform.position.y + 288, 2);
				uiReset.CreateSelected(64, 64, 956, 298, (int)Camera.main.transform.position.x - 448, (int)Camera.main.transform.position.y + 288, 3);
			}
			
			if(isIpad)
			{
				uiReset.CreateNormal(64, 64, 822, 298, (int)Camera.main.transform.position.x - 448 - 32, (int)Camera.main.transform.position.y + 288 - 64, 2);
				uiReset.CreateSelected(64, 64, 956, 298, (int)Camera.main.transform.position.x - 448 - 32, (int)Camera.main.transform.position.y + 288 - 64, 3);
			}
			
			
			uiReset.CanHighlight = true;
			
			if(playMode != PlayMode.Desktop)
			{
				uiReset.soNormal.IncreaseMouseRect(0.3f);
			}
			
			uiButtons.Add(uiReset);

			// Tutorial levels get no level or par digits. Otherwise four single-digit number fonts
			// are made, so a two-digit value takes two of them.
			if(isTutorial == false)
			{
				bf1 = new BitmapFontSmall();
				bf1.Init(this);
				bf1.CreateNumberFont(1);
				
				bf2 = new BitmapFontSmall();
				bf2.Init(this);
				bf2.CreateNumberFont(1);
				
				parNum = new BitmapFontSmall();
				parNum.Init(this);
				parNum.CreateNumberFont(1);
				
				parNum2 = new BitmapFontSmall();
				parNum2.Init(this);
				parNum2.CreateNumberFont(1);
					
				// A level of 9 or less needs only bf1. bf2 stays without a displayed number, but
				// it is still added to the list and parented below.
				if(level <= 9)
				{
					if(isIphone)
					{
						bf1.DisplayNumber(level.ToString(), Camera.main.transform.position.x - 176, Camera.main.transform.position.y - 160);
					}
					
					if(isIphone4)
					{
						bf1.DisplayNumber(level.ToString(), Camera.main.transform.position.x - 350, Camera.main.transform.position.y - 319);
					}
					
					if(isIpad)
					{
						bf1.DisplayNumber(level.ToString(), Camera.main.transform.position.x - 350, Camera.main.transform.position.y - 319);
					}
					
				}
				
				if(level >= 10)
				{
					// The level is split into tens and units. For level 23: levelDigit1 = (23 - 3)
					// / 10 = 2 and levelDigit2 = 23 - 20 = 3.
					levelDigit1 = (level - (level % 10)) / 10;
					levelDigit2 = level - (levelDigit1 * 10);
				
					if(isIphone)
					{
						bf1.DisplayNumber(levelDigit1.ToString(), Camera.main.transform.position.x - 176, Camera.main.transform.position.y - 160);
						// The units digit sits just right of the tens digit: 6 units further right
						// on iPhone, 10 on iPhone 4 and iPad.
						bf2.DisplayNumber(levelDigit2.ToString(), Camera.main.transform.position.x - 170, Camera.main.transform.position.y - 160);
					}
					
					if(isIphone4)
					{
						bf1.DisplayNumber(levelDigit1.ToString(), Camera.main.transform.position.x - 350, Camera.main.transform.position.y - 319);
						bf2.DisplayNumber(levelDigit2.ToString(), Camera.main.transform.position.x - 340, Camera.main.transform.position.y - 319);
					}
					
					if(isIpad)
					{
						bf1.DisplayNumber(levelDigit1.ToString(), Camera.main.transform.position.x - 350, Camera.main.transform.position.y - 319);
						bf2.DisplayNumber(levelDigit2.ToString(), Camera.main.transform.position.x - 340, Camera.main.transform.position.y - 319);
					}
				}
				
				// The par value is chosen by its string length. A length of 1 uses only parNum,
				// and a length of 2 is split into digits the same way as the level.
				parNumString = par.ToString();
				
				if(parNumString.Length == 1)
				{
					if(isIphone)
					{
						// A single par digit goes at the left slot (+193), which is the same slot
						// the tens digit uses in the two-digit case.
						parNum.DisplayNumber(parNumString, Camera.main.transform.position.x + 193, Camera.main.transform.position.y - 160);
					}
					
					if(isIphone4)
					{
						parNum.DisplayNumber(parNumString, Camera.main.transform.position.x + 388, Camera.main.transform.position.y - 319);
					}
					
					if(isIpad)
					{
						parNum.DisplayNumber(parNumString, Camera.main.transform.position.x + 388, Camera.main.transform.position.y - 319);
					}
				}
				
				if(parNumString.Length == 2)
				{
					// For par 14: parDigit1 = (14 - 4) / 10 = 1 and parDigit2 = 14 - 10 = 4.
					// parNum then shows the 4 in the right slot and parNum2 shows the 1 in the
					// left slot.
					parDigit1 = (par - (par % 10)) / 10;
					parDigit2 = par - (parDigit1 * 10);
				
					if(isIphone)
					{
						parNum.DisplayNumber(parDigit2.ToString(), Camera.main.transform.position.x + 199, Camera.main.transform.position.y - 160);
						parNum2.DisplayNumber(parDigit1.ToString(), Camera.main.transform.position.x + 193, Camera.main.transform.position.y - 160);
					}
					
					if(isIphone4)
					{
						parNum.DisplayNumber(parDigit2.ToString(), Camera.main.transform.position.x + 398, Camera.main.transform.position.y - 319);
						parNum2.DisplayNumber(parDigit1.ToString(), Camera.main.transform.position.x + 388, Camera.main.transform.position.y - 319);
					}
					
					if(isIpad)
					{
						parNum.DisplayNumber(parDigit2.ToString(), Camera.main.transform.position.x + 398, Camera.main.transform.position.y - 319);
						parNum2.DisplayNumber(parDigit1.ToString(), Camera.main.transform.position.x + 388, Camera.main.transform.position.y - 319);
					}
				}
				
				uiNumbersSmall.Add(bf1);
				uiNumbersSmall.Add(bf2);
				uiNumbersSmall.Add(parNum);
				uiNumbersSmall.Add(parNum2);
				
				// Parenting each digit's first sprite to the camera makes it follow the camera,
				// like the bar and buttons below.
				bf1.soNums[0].trnMain.parent = Camera.main.transform;
				bf2.soNums[0].trnMain.parent = Camera.main.transform;
				parNum.soNums[0].trnMain.parent = Camera.main.transform;
				parNum2.soNums[0].trnMain.parent = Camera.main.transform;
			}
			
			
			// Both bar sprites and both states of each button are parented to the camera, so the
			// in-game UI keeps its place on screen as the camera moves.
			uiBarSO.trnMain.parent = Camera.main.transform;
			uiBarTextSO.trnMain.parent = Camera.main.transform;

			
			uiBack.soNormal.trnMain.parent = Camera.main.transform;
			uiReset.soNormal.trnMain.parent = Camera.main.transform;
			
			uiBack.soSelected.trnMain.parent = Camera.main.transform;
			uiReset.soSelected.trnMain.parent = Camera.main.transform;
			
			
			// Vertical and horizontal multi-screen levels both get a cursor drawn with the
			// alpha-fade manager and animated by AnimateCursor. Their sprite regions and positions
			// differ.
			if(isMultiScreenVert)
			{
				cursor = new SpriteObject();
				cursor.Init(this, smAlphaFade);	
				
				
				if(isIphone)
				{
					// The cursor's position arguments are fixed numbers, not camera offsets. It is
					// placed first and only then parented to the camera.
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 18, 52, 200, 18, 8, 160, 1, SpriteObject.Directions.None);		
				}
				
				if(isIphone4)
				{
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 34, 104, 247, 8, 16, 320, 1, SpriteObject.Directions.None);		
				}
				
				if(isIpad)
				{
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 34, 104, 247, 8, 48, 384, 1, SpriteObject.Directions.None);		
				}
				
				gameBoxes.Add(cursor);
				cursor.trnMain.parent = Camera.main.transform;
				
				StartCoroutine(AnimateCursor());
			}
			
			else if(isMultiScreenHoriz)
			{
				cursor = new SpriteObject();
				cursor.Init(this, smAlphaFade);	
				
				if(isIphone)
				{
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 54, 18, 201, 1, 240, 295, 1, SpriteObject.Directions.None);				
				}
				
				if(isIphone4)
				{
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 108, 32, 885, 6, 480, 590, 1, SpriteObject.Directions.None);				
				}
				
				if(isIpad)
				{
					cursor.CreateSprite("cursor sprite", emptyObjectPrefab, 108, 32, 885, 6, 512, 654, 1, SpriteObject.Directions.None);				
				}
				
				
				gameBoxes.Add(cursor);
				cursor.trnMain.parent = Camera.main.transform;

				StartCoroutine(AnimateCursor());
			}
		}
		
		
		
		 
		// Level 0 is the main menu. Its buttons are single-state: only CreateNormal is called, and
		// HilightClick is set on each.
		if(level == 0)
		{
			ui = new UIButton();
			ui.Init(this, smBackgrounds, "newgame");
			if(isIphone)
			{
				ui.CreateNormal(150, 32, 0, 470, 85, 25, 2);
			}
			
			if(isIphone4 || isIpad)
			{
				ui.CreateNormal(302, 66, 0, 644, 174, 42, 2);
			}
			
			ui.CanHighlight = true;
			ui.HilightClick = true;
			uiButtons.Add(ui);
		
		
		
			// The continue button needs both a stored GamePlayed value of 1 and the isIphone flag.
			if(PlayerPrefs.GetInt("GamePlayed", 0) == 1 && isIphone)
			{
				ui = new UIButton();
				ui.Init(this, smBackgrounds, "oldgame");
				if(isIphone)
				{
					ui.CreateNormal(150, 32, 0, 470, 240, 25, 2);
				}
				
				if(isIphone4 || isIpad)
				{
					ui.CreateNormal(302, 66, 307, 644, 481, 42, 2);
				}
				
				ui.CanHighlight = true;
				ui.HilightClick = true;
				uiButtons.Add(ui);
			}
		
		
			ui = new UIButton();
			ui.Init(this, smBackgrounds, "howtoplay");
			if(isIphone)
			{
				ui.CreateNormal(150, 32, 0, 470, 395, 25, 2);
			}
			
			if(isIphone4 || isIpad)
			{
				ui.CreateNormal(302, 66, 613, 644, 788, 42, 2);
			}
			
			ui.CanHighlight = true;
			ui.HilightClick = true;
			uiButtons.Add(ui);

			
			ui = new UIButton();
			ui.Init(this, smIconMap, "mainMenuCrystal");
			if(isIphone)
			{
				ui.CreateNormal(38, 38, 700, 0, 460, 300, 2);	
			}
			
			if(isIphone4 || isIpad)
			{
				ui.CreateNormal(74, 74, 951, 216, 920, 600, 2);	
			}
			
			// The crystal button is hidden when running outside the editor on a platform other
			// than the iPhone player, or in desktop mode. It is still created and added to
			// uiButtons.
			if((Application.platform != RuntimePlatform.IPhonePlayer && !Application.isEditor) || playMode == PlayMode.Desktop)
			{
				Debug.Log(Application.platform + " = " + Application.isEditor);
				ui.Hide();
			}
			
			ui.CanHighlight = true;
			ui.HilightClick = true;
			uiButtons.Add(ui);
			
			
			// Desktop mode adds close, options and achievements buttons, all from the backgrounds
			// sheet with fixed positions.
			if(playMode == PlayMode.Desktop)
			{
				ui = new UIButton();
				ui.Init(this, smBackgrounds, "mainMenuClose");
				ui.CreateNormal(62, 70, 961, 0, 925, 602, 2);
				ui.CanHighlight = true;
				ui.HilightClick = true;
				uiButtons.Add(ui);
				
				ui = new UIButton();
				ui.Init(this, smBackgrounds, "mainMenuOptions");
				ui.CreateNormal(62, 70, 961, 73, 432, 40, 2);
				ui.CanHighlight = true;
				ui.HilightClick = true;
				uiButtons.Add(ui);
				
				ui = new UIButton();
				ui.Init(this, smBackgrounds, "mainMenuAchievements");
				ui.CreateNormal(62, 70, 961, 147, 515, 40, 2);
				ui.CanHighlight = true;
				ui.HilightClick = true;
				uiButtons.Add(ui);
			}
		}
		
		
		// All four sprite managers are re-sorted after every sprite has been added, so the new
		// draw-order values take effect before SetUIRects runs.
		smIconMap.SortDrawingOrder();
		smIconMap2.SortDrawingOrder();	
		smBackgroundEffects.SortDrawingOrder();
		smBackgrounds.SortDrawingOrder();

		SetUIRects();
	}

	/// <summary>
	/// Has no effect while isIntroScrolling is true. A call with true starts the spinner. A later
	/// call with false only updates bCheckingSpinnerSpinning, which the running loop then sees on
	/// its next pass and ends.
	/// </summary>
	private IEnumerator CheckingSpinner(bool bSpinning)
	{
		if(isIntroScrolling == false)
		{
			bCheckingSpinnerSpinning = bSpinning;
			
			if(bCheckingSpinnerSpinning == true)
			{
				if(isIphone)
				{
					// While checking, the bar text is switched to a different sheet region. This
					// method does not change it back.
					uiBarTextSO.ChangeUVMap(54, 10, 954, 121);
				}
				
				if(isIphone4 || isIpad)
				{
					uiBarTextSO.ChangeUVMap(104, 16, 881, 793);
				}
				
				spinner = new SpriteObject();
				spinner.Init(this, smIconMap);
				
				if(isIphone)
				{
					// Uses uiBarTextSO.zorder + 1 so the spinner draws above the bar text.
					// smIconMap is then re-sorted so that order applies.
					spinner.CreateSprite("spinner", emptyObjectPrefab, 8, 2, 1011, 125, 275, 315, uiBarTextSO.zorder + 1, SpriteObject.Directions.None);
				}
				
				if(isIphone4)
				{
					spinner.CreateSprite("spinner", emptyObjectPrefab, 22, 2, 993, 801, 550, 630, uiBarTextSO.zorder + 1, SpriteObject.Directions.None);
				}
				
				if(isIpad)
				{
					spinner.CreateSprite("spinner", emptyObjectPrefab, 22, 2, 993, 801, 582, 694, uiBarTextSO.zorder + 1, SpriteObject.Directions.None);
				}
				
				
				smIconMap.SortDrawingOrder();
				
				csi = 0;
				// For an int counter this condition is always true, so the loop ends only through
				// the break.
				while(csi <= int.MaxValue)
				{
					// The spinner is destroyed and the loop stops when the flag is cleared or on
					// either multi-screen layout.
					if(bCheckingSpinnerSpinning == false || isMultiScreenHoriz || isMultiScreenVert)
					{
						spinner.DestroySprite();
						break;
					}
					
					
					// Turns 20 degrees every 0.05 seconds, which is about 400 degrees a second, or
					// a full turn in 0.9 seconds.
					spinner.trnMain.Rotate(0, 0, 20);
					
					yield return new WaitForSeconds(0.05f);
					csi++;
				}
			}
			
			
			
		}
		
	}
}
