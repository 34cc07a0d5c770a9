/*
 * Opens or closes the pause menu as a coroutine: argument 1 builds a backdrop sprite and five
 * buttons placed for the current device, slides them down and then freezes game time, while
 * argument 2 restarts time and music, slides them back up and flags them for removal. The menu
 * objects are fields shared between the two calls, so closing relies on an earlier open having
 * created them. A level-based helper sets the scrolling flags that closing reads to choose the
 * background depth.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class Main : MonoBehaviour
{
	public IEnumerator CreateMenu(int open1close2)
	{
		// Stays true across all the yields below and is cleared only at the very end, so it spans
		// the whole slide; any argument other than 1 or 2 just sets and clears it.
		isMenuAnimating = true;
		if (isIphone || isIphone4)
		{
			// Every layout coordinate below adds this offset so the menu follows the camera; e.g.
			// with gameScale 2 and the camera at (500, 400), the offset is (20, 80).
			cameraOffSet = Camera.main.transform.position - new Vector3(240 * gameScale, 160 * gameScale, 0);
		}
		
		// The iPad adds another 32 and 64, so the same camera gives (-12, 16); if no device flag
		// is set the previous offset is kept.
		if (isIpad)
		{
			cameraOffSet = Camera.main.transform.position - new Vector3(240 * gameScale + 32, 160 * gameScale + 64, 0);
		}

		/// OPEN THE MENU
		if (open1close2 == 1)
		{
			StopMusic();
			
			// The background effects are then moved one unit past smGameObjects in z so they draw
			// behind the menu.
			bMenuUp = true;

			/// MOVE SOME CAMERA ITEMS => PUT THEM BEHIND MENU
			smBackgroundEffects.transform.position = new Vector3(0, 0, smGameObjects.transform.position.z + 1);

			/// MENU SPRITE
			menuSprite = new SpriteObject();
			// On iPhone the backdrop goes on smGameObjects with order gameBoxes.Count + 1, above
			// the existing boxes; the other devices use smIconMap2 with fixed order 2.
			if (isIphone)
			{
				menuSprite.Init(this, smGameObjects);
				menuSprite.CreateSprite("menuSprite", emptyObjectPrefab, 332, 246, 414, 267, 
					240 + (int) cameraOffSet.x, 443 + (int) cameraOffSet.y, gameBoxes.Count + 1, SpriteObject.Directions.None);
			}
			
			if (isIphone4)
			{
				menuSprite.Init(this, smIconMap2);
				menuSprite.CreateSprite("menuSprite", emptyObjectPrefab, 672, 484, 351, 11, 
					480 + (int) cameraOffSet.x, 886 + (int) cameraOffSet.y, 2, SpriteObject.Directions.None);
			}
			
			if (isIpad)
			{
				menuSprite.Init(this, smIconMap2);
				menuSprite.CreateSprite("menuSprite", emptyObjectPrefab, 672, 484, 351, 11, 
					480 + (int) cameraOffSet.x + 32, 886 + (int) cameraOffSet.y + 64, 2, SpriteObject.Directions.None);
			}
			
			// Added to gameBoxes so the close branch can flag it with bRemove like the other
			// boxes.
			menuSprite.bDestructable = false;
			gameBoxes.Add(menuSprite);

			/// MENU > level select button
			menuLevelSelect = new UIButton();
			
			if (isIphone)
			{
				menuLevelSelect.Init(this, smGameObjects, "levelselect");
				// Count now includes menuSprite, so the normal and selected sprites at Count + 2
				// and + 3 sit above the backdrop; other devices use fixed orders 3 and 4 over the
				// backdrop's 2.
				menuLevelSelect.CreateNormal(156, 40, 756, 275, 
					236 + (int) cameraOffSet.x, 501 + (int) cameraOffSet.y, gameBoxes.Count + 2);
				menuLevelSelect.CreateSelected(156, 40, 756, 275, 
					236 + (int) cameraOffSet.x, 501 + (int) cameraOffSet.y, gameBoxes.Count + 3);
			}

			if (isIphone4 || isIpad)
			{
				menuLevelSelect.Init(this, smIconMap2, "levelselect");
				menuLevelSelect.CreateNormal(314, 74, 0, 0, 
					480 + (int) cameraOffSet.x, 1002 + (int) cameraOffSet.y, 3);
				menuLevelSelect.CreateSelected(314, 74, 0, 0, 
					480 + (int) cameraOffSet.x, 1002 + (int) cameraOffSet.y, 4);
			}

			// All five buttons get the same highlight flags and a normal-sprite mouse rect
			// enlarged with arguments 0.2 and 0.
			menuLevelSelect.CanHighlight = true;
			menuLevelSelect.HilightClick = true;
			menuLevelSelect.soNormal.IncreaseMouseRect(0.2f, 0);
			uiButtons.Add(menuLevelSelect);
			
			/// MENU > crystal
			menuCrystal = new UIButton();
			
			if (isIphone)
			{
				menuCrystal.Init(this, smGameObjects, "crystal");
				// Buttons are stacked 35 apart on iPhone (501, 466, 431, 396, 361) and 70 apart on
				// the larger screens (1002, 932, 862, 792, 722).
				menuCrystal.CreateNormal(156, 40, 756, 324, 
					236 + (int) cameraOffSet.x, 466 + (int) cameraOffSet.y, gameBoxes.Count + 2);
				menuCrystal.CreateSelected(156, 40, 756, 324, 
					236 + (int) cameraOffSet.x, 466 + (int) cameraOffSet.y, gameBoxes.Count + 3);
			}
			
			if (isIphone4 || isIpad)
			{
				menuCrystal.Init(this, smIconMap2, "crystal");
				menuCrystal.CreateNormal(314, 74, 0, 99, 
					480 + (int) cameraOffSet.x, 932 + (int) cameraOffSet.y, 3);
				menuCrystal.CreateSelected(314, 74, 0, 99, 
					480 + (int) cameraOffSet.x, 932 + (int) cameraOffSet.y, 4);
			}
			
			menuCrystal.CanHighlight = true;
			menuCrystal.HilightClick = true;
			menuCrystal.soNormal.IncreaseMouseRect(0.2f, 0);
			uiButtons.Add(menuCrystal);
			
			/// MENU > quit game / mainmenu
			menuQuit = new UIButton();
			
			if (isIphone)
			{
				menuQuit.Init(this, smGameObjects, "mainmenu");
				menuQuit.CreateNormal(156, 40, 756, 373, 
					236 + (int) cameraOffSet.x, 431 + (int) cameraOffSet.y, gameBoxes.Count + 2);
				menuQuit.CreateSelected(156, 40, 756, 373, 
					236 + (int) cameraOffSet.x, 431 + (int) cameraOffSet.y, gameBoxes.Count + 3);
			}
			
			if (isIphone4 || isIpad)
			{
				menuQuit.Init(this, smIconMap2, "mainmenu");
				menuQuit.CreateNormal(314, 74, 0, 197, 
					480 + (int) cameraOffSet.x, 862 + (int) cameraOffSet.y, 3);
				menuQuit.CreateSelected(314, 74, 0, 197, 
					480 + (int) cameraOffSet.x, 862 + (int) cameraOffSet.y, 4);
			}
			
			menuQuit.CanHighlight = true;
			menuQuit.HilightClick = true;
			menuQuit.soNormal.IncreaseMouseRect(0.2f, 0);
			uiButtons.Add(menuQuit);
			
			/// MENU > back to game
			menuBack = new UIButton();
			
			if (isIphone)
			{
				menuBack.Init(this, smGameObjects, "return");
				menuBack.CreateNormal(156, 40, 756, 421, 
					236 + (int) cameraOffSet.x, 361 + (int) cameraOffSet.y, gameBoxes.Count + 2);
				menuBack.CreateSelected(156, 40, 756, 421, 
					236 + (int) cameraOffSet.x, 361 + (int) cameraOffSet.y, gameBoxes.Count + 3);
			}

			if (isIphone4 || isIpad)
			{
				menuBack.Init(this, smIconMap2, "return");
				menuBack.CreateNormal(314, 74, 0, 293, 
					480 + (int) cameraOffSet.x, 722 + (int) cameraOffSet.y, 3);
				menuBack.CreateSelected(314, 74, 0, 293, 
					480 + (int) cameraOffSet.x, 722 + (int) cameraOffSet.y, 4);
			}
			
			menuBack.CanHighlight = true;
			menuBack.HilightClick = true;
			menuBack.soNormal.IncreaseMouseRect(0.2f, 0);
			uiButtons.Add(menuBack);
			
			/// MENU > skip
			menuSkip = new UIButton();
			
			// Although created last, skip is placed between quit and return.
			if (isIphone)
			{
				menuSkip.Init(this, smGameObjects, "skip");
				menuSkip.CreateNormal(156, 40, 756, 467, 
					236 + (int) cameraOffSet.x, 396 + (int) cameraOffSet.y, gameBoxes.Count + 2);
				menuSkip.CreateSelected(156, 40, 756, 467, 
					236 + (int) cameraOffSet.x, 396 + (int) cameraOffSet.y, gameBoxes.Count + 3);
			}

			if (isIphone4 || isIpad)
			{
				menuSkip.Init(this, smIconMap2, "skip");
				menuSkip.CreateNormal(314, 74, 0, 383, 
					480 + (int) cameraOffSet.x, 792 + (int) cameraOffSet.y, 3);
				menuSkip.CreateSelected(314, 74, 0, 383, 
					480 + (int) cameraOffSet.x, 792 + (int) cameraOffSet.y, 4);
			}

			menuSkip.CanHighlight = true;
			menuSkip.HilightClick = true;
			menuSkip.soNormal.IncreaseMouseRect(0.2f, 0);
			uiButtons.Add(menuSkip);

			// Re-sorted once all new sprites exist so their orders take effect.
			smGameObjects.SortDrawingOrder();
			smIconMap.SortDrawingOrder();
			smIconMap2.SortDrawingOrder();
			
			// Desktop drops the crystal button and shifts the rest by -8, 23, 21 and 16 times
			// gameScale in y.
			if (playMode == PlayMode.Desktop)
			{
				menuCrystal.Hide();
				
				menuLevelSelect.soNormal.trnMain.Translate(0, -8 * gameScale, 0);
				menuLevelSelect.soSelected.trnMain.Translate(0, -8 * gameScale, 0);
				
				menuQuit.soNormal.trnMain.Translate(0, 23 * gameScale, 0);
				menuQuit.soSelected.trnMain.Translate(0, 23 * gameScale, 0);
				
				menuSkip.soNormal.trnMain.Translate(0, 21 * gameScale, 0);
				menuSkip.soSelected.trnMain.Translate(0, 21 * gameScale, 0);
				
				menuBack.soNormal.trnMain.Translate(0, 16 * gameScale, 0);
				menuBack.soSelected.trnMain.Translate(0, 16 * gameScale, 0);
			}

			/// no animate if end level
			for (createMenui = 0; createMenui <= 17; createMenui++)
			{
				// Eighteen steps of 16 * gameScale move the menu 288 * gameScale down in total;
				// time is frozen only after this loop, because WaitForSeconds counts scaled time
				// and would never finish at timeScale 0.
				yield return new WaitForSeconds(0.005f);

				// After the level ends the waits still happen but nothing moves, and time is left
				// running.
				if (!levelEnded)
				{
					if (menuSprite != null && menuSprite.trnMain != null)
					{
						menuSprite.trnMain.Translate(0, -16 * gameScale, 0);
					}
				
					menuLevelSelect.soNormal.trnMain.Translate(0, -16 * gameScale, 0);
					menuCrystal.soNormal.trnMain.Translate(0, -16 * gameScale, 0);
					menuQuit.soNormal.trnMain.Translate(0, -16 * gameScale, 0);
					menuBack.soNormal.trnMain.Translate(0, -16 * gameScale, 0);
				
					menuLevelSelect.soSelected.trnMain.Translate(0, -16 * gameScale, 0);
					menuCrystal.soSelected.trnMain.Translate(0, -16 * gameScale, 0);
					menuQuit.soSelected.trnMain.Translate(0, -16 * gameScale, 0);
					menuBack.soSelected.trnMain.Translate(0, -16 * gameScale, 0);
				
					menuSkip.soNormal.trnMain.Translate(0, -16 * gameScale, 0);
					menuSkip.soSelected.trnMain.Translate(0, -16 * gameScale, 0);
				}
			}

			// Runs after the slide so the rects match the final positions.
			SetUIRects();
			if (!levelEnded)
			{
				Time.timeScale = 0;
			}
		}
		
		/// CLOSE THE MENU
		if (open1close2 == 2)
		{
			// Time is set back to 1 before the loop below for the same WaitForSeconds reason as in
			// opening.
			StartMusic(GameMusic.level, 0.8f);
			
			/// continue time
			Time.timeScale = 1;

			/// MOVE THE WORLD BACK IN PLACE
			if (isMultiScreenHoriz == false && isMultiScreenVert == false)
			{
				// Levels without multi-screen scrolling put the effects at z -80, scrolling levels
				// at 69.
				smBackgroundEffects.transform.position = new Vector3(0, 0, -80);
			}
			else
			{
				/// game cam 69
				smBackgroundEffects.transform.position = new Vector3(0, 0, 69);
			}

			smBackgroundEffects.SortDrawingOrder();
			
			// Moves the backdrop and the normal sprites up by the 288 * gameScale opening moved
			// them down, re-sorting the icon maps each step.
			for (createMenui = 0; createMenui <= 17; createMenui++)
			{
				yield return new WaitForSeconds(0.005f);
				
				if (!levelEnded)
				{
					if (menuSprite != null && menuSprite.trnMain != null)
					{
						menuSprite.trnMain.Translate(0, 16 * gameScale, 0);
					}
				
					menuLevelSelect.soNormal.trnMain.Translate(0, 16 * gameScale, 0);
					menuCrystal.soNormal.trnMain.Translate(0, 16 * gameScale, 0);
					menuQuit.soNormal.trnMain.Translate(0, 16 * gameScale, 0);
					menuBack.soNormal.trnMain.Translate(0, 16 * gameScale, 0);
					menuSkip.soNormal.trnMain.Translate(0, 16 * gameScale, 0);

					smIconMap.SortDrawingOrder();
					smIconMap2.SortDrawingOrder();
				}
			}
			
			// No null checks here, so this branch needs a prior open; removal itself happens where
			// bRemove is read.
			menuSprite.bRemove = true;
			menuLevelSelect.bRemove = true;
			menuCrystal.bRemove = true;
			menuQuit.bRemove = true;
			menuBack.bRemove = true;
			menuSkip.bRemove = true;

			// Refreshed after the removal flags are set.
			SetUIRects();
		}

		isMenuAnimating = false;
	}

	/// <summary>
	/// Both flags are cleared first, so a level that matches no case, e.g. level 1, ends with
	/// neither set; 21 and 38 to 40 scroll horizontally, and 41, 44, 46, 50, 52, 58 and 60
	/// vertically.
	/// </summary>
	private void SetHorizontalVerticalScrollingState()
	{
		isMultiScreenHoriz = false;
		isMultiScreenVert = false;
		
		switch (level)
		{
			case 38:
			case 39:
			case 40:
			case 21:
				isMultiScreenHoriz = true;
				break;

			case 41:
			case 44:
			case 46:
			case 50:
			case 52:
			case 58:
			case 60:
				isMultiScreenVert = true;
				break;
		}
	}
}
