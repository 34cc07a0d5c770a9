/*
 * Sets up the scene dressing and audio for the current level number on the Main component. It
 * creates two point lights that are children of the main camera, adds background sprites to
 * gameBoxes, and requests the background track. The isIpad, isIphone4 and isIphone flags choose
 * the device values, each in its own if, and the level number chooses which materials and sprites
 * load. MultiScreenIntro is a coroutine: on the first attempt at a scrolling level it pans the
 * camera across the stage, then creates the UI and resets core objects. StartMusic and StopMusic
 * share the bgMusicPlaying and gmCurrent fields, so a new background track starts only after
 * StopMusic has cleared the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public partial class Main : MonoBehaviour {
	
	
	// ----
	
	void CreateLight() {
		// Builds a front point light and a gem light. Their z values mirror each other: +720/−720
		// on iPad and iPhone4, +360/−360 on iPhone, so one light sits on each side of the z=0
		// plane. Each flag is tested with a separate if, so if none is set the light keeps Unity's
		// default position, intensity and range, while the type and color below are still applied.
		lightObject = new GameObject();
		lightObject.name = "Point Light";
		lightObject.AddComponent("Light");
		// The parent is set before the position is written. Because position is in world space,
		// the light lands at the value below and then moves with the camera as it scrolls.
		lightObject.transform.parent = Camera.main.transform;
		
		if(isIpad) {
		    lightObject.transform.position = new Vector3(511, 384, 720);
			lightObject.light.intensity = 8;
			lightObject.light.range = 900;
		}
		
		if(isIphone4) {
		    lightObject.transform.position = new Vector3(479, 320, 720);
			lightObject.light.intensity = 8;
			lightObject.light.range = 900;
		}
		
		if(isIphone) {
		    lightObject.transform.position = new Vector3(239, 160, 360);
			lightObject.light.intensity = 8;
			lightObject.light.range = 800;
		}
		
		
	    // Applied on every device, after the per-device branches.
	    lightObject.light.type = LightType.Point;
	    lightObject.light.color = Color.white;
		// Translate works in local space by default, so this moves the light one more unit along
		// its own x axis after the world placement above.
		lightObject.transform.Translate(1,0,0);
		
		// Create the gem light
		
		gemLight = new GameObject();
		gemLight.name = "Gem Light";
		gemLight.AddComponent("Light");
		gemLight.transform.parent = Camera.main.transform;
		
		if(isIpad) {
		    gemLight.transform.position = new Vector3(511, 384, -720);
			gemLight.light.intensity = 8;
			gemLight.light.range = 900;
		}
		
		if(isIphone4) {
		    gemLight.transform.position = new Vector3(479, 320, -720);
			gemLight.light.intensity = 8;
			gemLight.light.range = 900;
		}
		
		if(isIphone) {
		    gemLight.transform.position = new Vector3(239, 160, -360);
			gemLight.light.intensity = 8;
			gemLight.light.range = 800;
		}
		
		
	    gemLight.light.type = LightType.Point;
	    gemLight.light.color = Color.white;
		gemLight.transform.Translate(1,0,0);
	}
	
	
	
	/// <summary>
	/// Negative levels and level 0 are non-playable screens. Levels 1 to 60 are playable and fall
	/// into three blocks of 20, and each block uses its own materials. The range checks don't
	/// overlap, so at most one block runs. A level outside −7..60 loads nothing and creates no
	/// sprite, but smBackgrounds is still sorted at the end. Every sprite built here is added to
	/// gameBoxes with bDestructable false.
	/// </summary>
	void CreateBackgroundSprite() {
		
		// MENU
		
		
		if(level == -7) {
			
			// Level −7 only loads materials and creates no sprite in this method. iPad and iPhone4
			// use the same HD material names and also load the icon map.
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_finale");
			}
			
			if(isIpad) {
				// Back Menu Background
				LoadMaterial(smIconMap, "mat_IconMapHD1");
		    	LoadMaterial(smBackgrounds, "mat_finaleHD");
			}
			
			if(isIphone4) {
				// Back Menu Background
				LoadMaterial(smIconMap, "mat_IconMapHD1");
		    	LoadMaterial(smBackgrounds, "mat_finaleHD");
			}
			
			StartMusic(GameMusic.title, 0.8f);
		}
		
		// ----
		
		if(level == -6) {
			
			// Level −6 loads only the background material: no sprite, no icon map and no music
			// request.
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_FizzPow");
			}
			
			if(isIpad) {
				// Back Menu Background
		    	LoadMaterial(smBackgrounds, "mat_FizzPowHD");
			}
			
			if(isIphone4) {
				// Back Menu Background
		    	LoadMaterial(smBackgrounds, "mat_FizzPowHD");
			}
			
			
		}
		
		// -----
		
		// TUTORIAL
		
		
		if(level == -5) {
			
			// The tutorial background is kept in tutBackground, not bg1, and gets no music
			// request. iPhone4 and iPad pass the same 960 and 640 and differ only in the seventh
			// and eighth arguments (480,320 vs 512,384).
			tutBackground = new SpriteObject();
			tutBackground.Init(this, smBackgrounds);
			
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_Tutorial7");
				tutBackground.CreateSprite("Help Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 0, SpriteObject.Directions.None);
			}
			
			if(isIphone4) {
				// Back Menu Background
		    	LoadMaterial(smBackgrounds, "mat_Tutorial7HD");
				tutBackground.CreateSprite("Help Background", emptyObjectPrefab, 960, 640, 0, 0, 480, 320, 0, SpriteObject.Directions.None);
			}
			
			if(isIpad) {
				// Back Menu Background
		    	LoadMaterial(smBackgrounds, "mat_Tutorial7HD");
				tutBackground.CreateSprite("Help Background", emptyObjectPrefab, 960, 640, 0, 0, 512, 384, 0, SpriteObject.Directions.None);
			}
			
			tutBackground.bGreen = false;
			tutBackground.bDestructable = false;
			gameBoxes.Add(tutBackground);
			
		}
		
		
		// -----
		
		// LEVEL SELECTION MENUS
		
		
		
		if(level == -4) { // menu above menu
			
			
			if(isIphone) {
				// Level −4 loads only into smAlphaFade and creates no sprite. Its title-music
				// request does nothing if bgMusicPlaying is already true.
				LoadMaterial(smAlphaFade, "mat_alphaMenuSheet");
			}
			
			if(isIpad) {
				LoadMaterial(smAlphaFade, "mat_alphaSpritesheetHD"); // this is needed to alpha out the menu
			}
			if(isIphone4) {
				LoadMaterial(smAlphaFade, "mat_alphaSpritesheetHD"); // this is needed to alpha out the menu
			}
			
			StartMusic(GameMusic.title, 0.8f);
			
			
		}
		
		//----
		
		if(level == -3) { // level select
			
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect3");
			}
			
			if(isIpad) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect3HD");
			}
			
			if(isIphone4) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect3HD");
			}
			
			// The −3, −2 and −1 blocks are identical apart from the material name. The phones
			// multiply every number by gameScale. iPad scales the first four numbers but passes a
			// fixed 512 and 384.
			bg1 = new SpriteObject();
			bg1.Init(this, smBackgrounds);
			if(isIphone || isIphone4) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 240 * gameScale, 160 * gameScale, 0, SpriteObject.Directions.None);
			}
			if(isIpad) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 512, 384, 0, SpriteObject.Directions.None);
			}
			bg1.bGreen = false;
			bg1.bDestructable = false;
			gameBoxes.Add(bg1);
			
			// StartMusic ignores this request while bgMusicPlaying is true. So if a title screen
			// left its track playing, that track keeps playing here unless StopMusic ran in
			// between.
			StartMusic(GameMusic.level, 0.8f);
			
		}
		
		//----
		
		if(level == -2) { // level select
			
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect2");
			}
			
			if(isIpad) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect2HD");
			}
			
			if(isIphone4) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect2HD");
			}
			
			bg1 = new SpriteObject();
			bg1.Init(this, smBackgrounds);
			if(isIphone || isIphone4) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 240 * gameScale, 160 * gameScale, 0, SpriteObject.Directions.None);
			}
			if(isIpad) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 512, 384, 0, SpriteObject.Directions.None);
			}
			bg1.bGreen = false;
			bg1.bDestructable = false;
			gameBoxes.Add(bg1);
			
			StartMusic(GameMusic.level, 0.8f);
			
		}
		
		//----
		
		if(level == -1) { // level select
			
			if(isIphone) {
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect1");
			}
			
			if(isIpad) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect1HD");
			}
			
			if(isIphone4) {
				LoadMaterial(smIconMap, "mat_IconMapHD1"); // this is needed to alpha out the menu
		    	LoadMaterial(smBackgrounds, "mat_LevelSelect1HD");
			}
			
			bg1 = new SpriteObject();
			bg1.Init(this, smBackgrounds);
			if(isIphone || isIphone4) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 240 * gameScale, 160 * gameScale, 0, SpriteObject.Directions.None);
			}
			if(isIpad) {
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480 * gameScale, 320 * gameScale, 0 * gameScale, 0 * gameScale, 512, 384, 0, SpriteObject.Directions.None);
			}
			bg1.bGreen = false;
			bg1.bDestructable = false;
			gameBoxes.Add(bg1);
			
			StartMusic(GameMusic.level, 0.8f);
			
		}
		
		//----
		
		// TITLE
		
		if(level == 0) {
			
			// For the title, iPhone4 loads the same HD material as iPad but passes 958x638 with
			// offset 1,1 instead of 960x640 with offset 0,0.
			if(isIpad) {
				LoadMaterial(smBackgrounds, "mat_TitleHD");
				LoadMaterial(smIconMap, "mat_IconMapHD1");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 512, 384, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			if(isIphone) {
				LoadMaterial(smBackgrounds, "mat_title");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			if(isIphone4) {
				LoadMaterial(smBackgrounds, "mat_TitleHD");
				LoadMaterial(smIconMap, "mat_IconMapHD1");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 958, 638, 1, 1, 480, 320, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			StartMusic(GameMusic.title, 0.8f);
		}
		
		//  =======================
		
		// PLAYABLE LEVELS BELOW
		
		//  =======================
		
		if(level >= 1 && level <= 20) {
			
			// The HD branches load both game-object sheets. The iPhone branch loads only the
			// background render material.
			if(isIpad) {
				LoadMaterial(smBackgrounds, "mat_backgroundrenderHD");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 512, 384, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			if(isIphone) {
				LoadMaterial(smBackgrounds, "mat_backgroundrender");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			if(isIphone4) {
				LoadMaterial(smBackgrounds, "mat_backgroundrenderHD");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				
				bg1 = new SpriteObject();
				bg1.Init(this, smBackgrounds);
				bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 480, 320, 0, SpriteObject.Directions.None);
				bg1.bGreen = false;
				bg1.bDestructable = false;
				gameBoxes.Add(bg1);
			}
			
			// When levelEnded is true, no music request is made, and the current audio state is
			// left as it is.
			if(levelEnded == false) {
				StartMusic(GameMusic.level, 0.8f);
			}
		}
		
		
		if(level >= 21 && level <= 40) {
			
			// In World 2 on HD devices, the side panels come from smBackgroundEffects and the
			// middle comes from smBackgrounds. smBackgroundEffects is moved to z=71 right after
			// its material loads.
			if(isIpad) {
				LoadMaterial(smBackgrounds, "mat_World2HD1");
				LoadMaterial(smBackgroundEffects, "mat_World2HD2");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				smBackgroundEffects.transform.position = new Vector3 (0,0,71);
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenHoriz == true) {
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgroundEffects);
					// iPad adds 64 to the y value that iPhone4 uses (160 * gameScale). In the
					// single-stage case below, it also adds 32 to x.
					bg1.CreateSprite("Left Background", emptyObjectPrefab, 544, 640, 0, 0, -272, 160 * gameScale + 64, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 1024, 640, 0, 0, 512, 160 * gameScale + 64, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgroundEffects);
					bg3.CreateSprite("Right Background", emptyObjectPrefab, 480, 640, 545, 0, 1261, 160 * gameScale + 64, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single stage background for horiz levels
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 240 * gameScale + 32, 160 * gameScale + 64, 1, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
				
			}
			
			if(isIphone) {
				LoadMaterial(smBackgrounds, "mat_World2");
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenHoriz == true) {
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					// iPhone cuts all three panels from smBackgrounds. The left and right panels
					// are each 272 wide, taken from x offsets 480 and 752, and placed at −136 and
					// 616, either side of the middle at 240.
					bg1.CreateSprite("Left Background", emptyObjectPrefab, 272, 320, 480, 0, -136, 160, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgrounds);
					bg3.CreateSprite("Right Background", emptyObjectPrefab, 272, 320, 752, 0, 616, 160, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single stage background for horiz levels
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					// Unlike the HD single-stage sprites in this world, the iPhone one passes 0 as
					// the ninth argument.
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
			}
			
			if(isIphone4) {
				LoadMaterial(smBackgrounds, "mat_World2HD1");
				LoadMaterial(smBackgroundEffects, "mat_World2HD2");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				smBackgroundEffects.transform.position = new Vector3 (0,0,71);
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenHoriz == true) {
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgroundEffects);
					bg1.CreateSprite("Left Background", emptyObjectPrefab, 544, 640, 0, 0, -272, 160 * gameScale, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 1024, 640, 0, 0, 512, 160 * gameScale, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgroundEffects);
					bg3.CreateSprite("Right Background", emptyObjectPrefab, 480, 640, 545, 0, 1261, 160 * gameScale, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single stage background for horiz levels
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 240 * gameScale, 160 * gameScale, 1, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
				
			}
			
			if(levelEnded == false) {
				StartMusic(GameMusic.level, 0.8f);
			}
			
		}
		
		// World Level 3
		
		if(level >= 41 && level <= 60) {
			
			if(isIpad) {
				LoadMaterial(smBackgrounds, "mat_World3HD1");
				LoadMaterial(smBackgroundEffects, "mat_World3HD2");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				smBackgroundEffects.transform.position = new Vector3 (0,0,71);
				
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenVert == true) {
					
					// World 3 switches on isMultiScreenVert and stacks top, middle and bottom
					// panels in y. The iPad and iPhone4 values differ by 12 in y (857/869,
					// 122/134, −421/−409) and by 32 in x (512/480). The bottom panel is 62 high
					// from offset 0 on iPad and 63 high from offset 1 on iPhone4.
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgroundEffects);
					bg1.CreateSprite("Top Background", emptyObjectPrefab, 960, 446, 0, 67, 512, 857, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 960, 1024, 0, 0, 512, 122, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					// back screen
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgroundEffects);
					bg3.CreateSprite("Bottom Background", emptyObjectPrefab, 960, 62, 0, 0, 512, -421, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single stage background
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 240 * gameScale + 32, 160 * gameScale + 64, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
				
			}
			
			// This iPhone World 3 branch loads no material, so its sprites read from whatever
			// material smBackgrounds already holds. The three panels come from y offsets 0, 224
			// and 544 of that sheet.
			if(isIphone) {
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenVert == true) {
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Top Background", emptyObjectPrefab, 480, 224, 0, 0, 240, 430, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 224, 240, 160, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					// back screen
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgrounds);
					bg3.CreateSprite("Bottom Background", emptyObjectPrefab, 480, 224, 0, 544, 240, -110, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single screen background
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
			}
			
			if(isIphone4) {
				
				LoadMaterial(smBackgrounds, "mat_World3HD1");
				LoadMaterial(smBackgroundEffects, "mat_World3HD2");
				LoadMaterial(smGameObjects, "mat_GameObjectsHD1");
				LoadMaterial(smGameObjects2, "mat_GameObjectsHD2");
				smBackgroundEffects.transform.position = new Vector3 (0,0,71);
				
				
				// multiscreen background for scrolling levels
				
				if(isMultiScreenVert == true) {
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgroundEffects);
					bg1.CreateSprite("Top Background", emptyObjectPrefab, 960, 446, 0, 67, 480, 869, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
					
					// main skybox background
					
					bg2 = new SpriteObject();
					bg2.Init(this, smBackgrounds);
					bg2.CreateSprite("Middle Background", emptyObjectPrefab, 960, 1024, 0, 0, 480, 134, 1, SpriteObject.Directions.None);
					bg2.bDestructable = false;
					gameBoxes.Add(bg2);
					
					// back screen
					
					bg3 = new SpriteObject();
					bg3.Init(this, smBackgroundEffects);
					bg3.CreateSprite("Bottom Background", emptyObjectPrefab, 960, 63, 0, 1, 480, -409, 0, SpriteObject.Directions.None);
					bg3.bDestructable = false;
					gameBoxes.Add(bg3);
				
				// single stage background
					
				} else {
					
					// main skybox background
					
					bg1 = new SpriteObject();
					bg1.Init(this, smBackgrounds);
					bg1.CreateSprite("Middle Background", emptyObjectPrefab, 960, 640, 0, 0, 240 * gameScale, 160 * gameScale, 0, SpriteObject.Directions.None);
					bg1.bDestructable = false;
					gameBoxes.Add(bg1);
				}
				
			}
			
			if(levelEnded == false) {
				StartMusic(GameMusic.level, 0.8f);
			}
			
		}
		
		// Runs for every level once the chosen block has added its sprites, so those sprites are
		// included in the sort.
		smBackgrounds.SortDrawingOrder();
	}
	
	// --
	
	IEnumerator MultiScreenIntro () {
		
		// This is a coroutine and must be started with StartCoroutine. The pan runs only when
		// level differs from levelLastPlayed, so retrying the same level skips straight to the
		// setup at the end. levelRetrys is reset to zero only when the level changes.
		if(levelLastPlayed != level) { // reset the number of times played if lastlevel != currentlevel
			levelRetrys = 0;
			
			isIntroScrollingSkipped = false;
			
			
			// Horizontal Multiscreen levels
			
			if(isMultiScreenHoriz == true) {
				isIntroScrolling = true;
				
				// Fix the stage view

				if(isIphone || isIphone4) {
					// The horizontal intro starts the camera at x = −(32 * gameScale) with z fixed
					// at −200. The iPad start height is 384 instead of 160 * gameScale.
					Camera.main.transform.position = new Vector3(-(32 * gameScale), 160 * gameScale, -200);
				} else if(isIpad) {
					Camera.main.transform.position = new Vector3(-(32 * gameScale), 384, -200);
				}
				
				if(!isIphone) {
					// Each step waits at least 0.01 s and moves 8 units. HD devices go 134×8 =
					// 1072 right, then 67×8 = 536 back, for a net +536. iPhone goes 67×8 = 536
					// right and 33×8 = 264 back, for a net +272. The loop counter msi is a field,
					// not a local.
					for (msi = 0; msi < 134; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(8,0,0);
					}	
				}
				if(isIphone) {
					for (msi = 0; msi < 67; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(8,0,0);
					}
				}
				
				if(!isIphone) {
					for (msi = 0; msi < 67; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(-8,0,0);
					}
				}
				if(isIphone) {
					for (msi = 0; msi < 33; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(-8,0,0);
					}
				}
				// From the same starting x, iPad ends 32 units further right than iPhone4.
				if(isIpad) {
					Camera.main.transform.Translate(32,0,0);
				}
				
				
				
			}
			
			// Vertical Multiscreen Levels
			
			if(isMultiScreenVert == true) {
				isIntroScrolling = true;
				
				// Move the main camera to the bottom
				
				if(isIphone || isIphone4) {
					// The vertical intro starts high: 380 * gameScale on phones and 824 on iPad.
					// The x value is the same 240 * gameScale on both phones and 512 on iPad.
					Camera.main.transform.position = new Vector3((240 * gameScale), 380 * gameScale, -200);
				} else if(isIpad) {
					Camera.main.transform.position = new Vector3(512, 824, -200);
				}
				
				// HD devices move down 110×8 = 880, then up 55×8 = 440, for a net −440. iPhone
				// moves down 55×8 = 440 and up 27×8 = 216, for a net −224.
				if(!isIphone) {
					for (msi = 0; msi < 110; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(0,-8,0);
					}
				}
				if(isIphone) {
					for (msi = 0; msi < 55; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(0,-8,0);
					}
				}

				if(!isIphone) {
					for (msi = 0; msi < 55; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(0,8,0);
					}
				}
				if(isIphone) {
					for (msi = 0; msi < 27; msi ++) {
						yield return new WaitForSeconds (0.01f);
						Camera.main.transform.Translate(0,8,0);
					}
				}

				// iPad also gets the 32-unit x shift in the vertical case, after the pan.
				if(isIpad) {
					Camera.main.transform.Translate(32,0,0);
				}


				
			}
		}
		
		// This runs on every call, including retries that skip the intro. Both sprite managers are
		// sorted before the UI is built. smBackgroundEffects is sorted even on iPhone, where this
		// file loads no material into it.
		smBackgroundEffects.SortDrawingOrder();
		smBackgrounds.SortDrawingOrder();
		
		// Create the UI last so the jump button is on top of the background
		CreateUI();
		// Called only after CreateUI, once the camera has reached its final position.
		ResetCoreObjectPositions();
		
		// Recording the level only after the pan is what makes the next call for the same level
		// skip the intro. isIntroScrolling stays true until here.
		levelLastPlayed = level;
		isIntroScrolling = false;
	}
	
	/// <summary>
	/// The coins case has its own source, asCoinSound. It reloads the clip from Resources on every
	/// call and plays it whatever bgMusicPlaying says, without changing gmCurrent. For any other
	/// track, the call does nothing while bgMusicPlaying is true, even if a different track is
	/// asked for. The clip is reloaded only when the requested track differs from gmCurrent, so
	/// asking again for the same track replays the clip already assigned. Volume is set after Play.
	/// </summary>
	public void StartMusic(GameMusic gmMusic, float volume) {
		if(gmMusic == GameMusic.coins) { // this stops the background from continuously loading in the game
			asCoinSound.clip = Resources.Load("coins", typeof(AudioClip)) as AudioClip;
			asCoinSound.Play();
			asCoinSound.volume = volume;
		} else {
			if(!bgMusicPlaying) {
				if(gmMusic != gmCurrent ) {
					gmCurrent = gmMusic;
					// Only level and title have cases here. Any other value still updates
					// gmCurrent but leaves the previous clip on bgAudioSource.
					switch(gmMusic) {
						case GameMusic.level:
							bgAudioSource.clip = Resources.Load("Egypt3", typeof(AudioClip)) as AudioClip;
							break;
						case GameMusic.title:
							bgAudioSource.clip = Resources.Load("Egypt5", typeof(AudioClip)) as AudioClip;
							break;
					}
				}
				bgMusicPlaying = true;
				bgAudioSource.Play();
				bgAudioSource.volume = volume;
			}
		}
	}
	
	/// <summary>
	/// Pauses the background source rather than stopping it, and clears bgMusicPlaying so the next
	/// StartMusic call gets through. gmCurrent is kept, so asking for the same track again skips
	/// the reload.
	/// </summary>
	public void StopMusic() {
		bgMusicPlaying = false;
		bgAudioSource.Pause();
		
		// Stop the coins in case the music was started while coins were sounding
		asCoinSound.Stop();
	}
	
	/// <summary>
	/// All effects share this one audioSource. Assigning a new clip and calling Play replaces any
	/// effect still playing on it.
	/// </summary>
	public void PlaySoundWithStop(AudioClip sndFX) {
		audioSource.clip = sndFX;
		audioSource.Play();
	}
	
	public void StopSound() {
		// The clip is cleared after stopping, so the source holds no clip until the next
		// PlaySoundWithStop.
		audioSource.Stop();
		audioSource.clip = null;
	}
	
	// -- Core Rendering happens above
	
	public IEnumerator CreateTutorialCompleteText () {
		
		// creating a sprite;	
		ctctSprite = new SpriteObject();
		// The banner comes from smAlphaFade and is placed at the camera's x at the moment of the
		// call. iPhone4 and iPad cut the same region and differ only in y (320 vs 384).
		ctctSprite.Init(this, smAlphaFade);
		
		if(isIphone) {
			ctctSprite.CreateSprite("tut text", emptyObjectPrefab, 252, 110, 0, 146, (int)Camera.main.transform.position.x, 160, 1, SpriteObject.Directions.None);
		}
		
		if(isIphone4) {
			ctctSprite.CreateSprite("tut text", emptyObjectPrefab, 334, 134, 543, 5, (int)Camera.main.transform.position.x, 320, 1, SpriteObject.Directions.None);
		}
		
		if(isIpad) {
			ctctSprite.CreateSprite("tut text", emptyObjectPrefab, 334, 134, 543, 5, (int)Camera.main.transform.position.x, 384, 1, SpriteObject.Directions.None);
		}
		
		// The sprite starts at zero scale and is parented to the camera, so it stays in view if
		// the camera moves during the animation.
		ctctSprite.ScaleXY(0, 0);
		ctctSprite.trnMain.parent = Camera.main.transform;
		
		// The scale is ctcti/29 for ctcti 1..30, so the last step is 30/29 ≈ 1.03, slightly above
		// full size. Each step waits at least 0.03 s, about 0.9 s in total.
		for (ctcti = 1; ctcti <= 30; ctcti++) {
			yield return new WaitForSeconds (0.03f);
			ctctSprite.ScaleXY(ctcti / 29f, ctcti / 29f);
		}
		// RemoveAlpha gets ctcti/19 for ctcti 1..20, ending at 20/19 ≈ 1.05, with the second
		// argument always false. This adds at least 0.6 s more.
		for (ctcti = 1; ctcti <= 20; ctcti++) {
			yield return new WaitForSeconds (0.03f);
			ctctSprite.RemoveAlpha(ctcti / 19f, false);
		}
		
		// The sprite is destroyed and ctctSprite is set to null after all 50 steps, at least 1.5 s
		// after the call.
		ctctSprite.DestroySprite();
		ctctSprite = null;
	}
	
}
