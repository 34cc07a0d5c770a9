/*
 * Builds level pieces and runs the branding, splash and level-select intro sequences for Main.
 * CreateBox sets up the shared so field for one piece type: it picks a sprite-sheet region and
 * sets behaviour flags, adds the piece to gameBoxes, optionally attaches a Block with hit sounds,
 * and scales its colliders. ShowSplashScreen is a coroutine that shows each branding image
 * GetBrandingPath can find, then the splash sprite, before setting level to -4 and calling
 * EndLevel. ResetCoreObjectPositions places the camera and sprite-manager layers for the current
 * device and level. LevelSelectIntro fades out a text strip for levels -30, -20 or -10 and then
 * calls EndLevel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;

using System.Xml.Serialization;

public partial class Main : MonoBehaviour {
	
	//------------------------------------------------
	// method that can be called from anywhere in class to create a new game object
	private SpriteObject CreateBox(string objectName, GameObject objectPrefab, typeOfBox boxType, int sx, int sy, SpriteObject.Directions sDirection, int iAngle, bool bHidingGem) {
		
		// The result is held in the class-level so field, not a local, so each call replaces
		// whatever so held before; the returned reference is the piece just built.
		so = new SpriteObject();
		// Default sprite manager; the confetti and wood platform cases call Init again to draw
		// from a different sheet, which must happen before CreateSprite.
		so.Init (this,smGameObjects);
		
		objName 	= objectName;
		prefab 		= objectPrefab;
		direction 	= sDirection;
		angle		= iAngle;
		 
		// Random.Range with ints excludes its upper bound, so this yields 1 or 2, matching the two
		// greenSex branches in the green ball and green box cases.
		greenSex = UnityEngine.Random.Range(1,3); // assign randomly which Green Ball sprite to use
		
		// iPad support, offset the screen co-ordinates - keep using 480x320 as the screen co-ordinates
		if (isIpad) {
			// Inputs stay in 480x320 layout units; on iPad each piece shifts by 16 and 32, so an
			// input of (100, 50) becomes (116, 82) before any gameScale multiply.
			sx += 16;
			sy += 32;
		}
		switch(boxType) {
			
		//------------------------------------------------	
			case typeOfBox.eConfetti1:
				so.Init (this,smIconMap);
				// When neither isIphone nor isIphone4/isIpad is true, no CreateSprite runs here,
				// and only the Add and flag writes take effect.
				screenx = sx;
				screeny = sy;
				if (isIphone) {
					// Confetti draws from the icon map and uses uiButtons.Count - 1 as its depth
					// argument, unlike the game pieces, which pass 0 or gameBoxes.Count + 10.
					so.CreateSprite(objName,prefab,42,42,614,4,screenx*gameScale,screeny*gameScale,uiButtons.Count - 1, 42*gameScale, 42*gameScale, direction, angle);
				}
				if (isIphone4 || isIpad) {
					so.CreateSprite(objName,prefab,84,82,440,842,screenx*gameScale,screeny*gameScale,uiButtons.Count - 1, 42*gameScale, 42*gameScale, direction, angle);
				}
				gameBoxes.Add(so);
				hasSoundFX = false;
				break;
				
			case typeOfBox.eGem1:
				so.Init (this,smGameObjects);
				screenx = sx;
				screeny = sy;
				// Unlike most cases, gems scale the sheet rectangle by gameScale but pass screenx
				// and screeny unscaled, and add a -70 final argument.
				so.CreateSprite(objName,prefab,54*gameScale,26*gameScale,166*gameScale,329*gameScale,screenx,screeny,gameBoxes.Count + 10, 54*gameScale, 26*gameScale, direction, angle,-70);
				so.bBoxCollider = true;
				gameBoxes.Add(so);	
				hasSoundFX = false;
				break;
				
			case typeOfBox.eGem2:
				so.Init (this,smGameObjects);
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,32*gameScale,32*gameScale,166*gameScale,356*gameScale,screenx,screeny,gameBoxes.Count + 10, 32*gameScale, 32*gameScale, direction, angle, -70);
				// The extra -70 translate on trnMain comes after CreateSprite; eGem1 does not do
				// this step.
				so.trnMain.Translate(0,0,-70);
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				hasSoundFX = false;
				break;
				
			case typeOfBox.eGem3:
				so.Init (this,smGameObjects);
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,36*gameScale,30*gameScale,198*gameScale,358*gameScale,screenx,screeny,gameBoxes.Count + 10, 36*gameScale, 30*gameScale, direction, angle, -70);
				so.trnMain.Translate(0,0,-70);
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				hasSoundFX = false;
				break;
	
		//------------------------------------------------
			case typeOfBox.eGreenBall: 
				screenx = sx;
				screeny = sy;
				// Both green variants share a 54x54 cell size and differ only in source offset:
				// variant 1 at (54,0) and variant 2 at (108,162), each times gameScale.
				if (greenSex == 1) {
				 	so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,54*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				}
				if (greenSex == 2) {
					so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,108*gameScale,162*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				}
				so.bSphereCollider = true;
				so.bGreen = true;
				so.bDestructable = false;
				so.bWiggleable = true;
				so.bBall = true;
				gameBoxes.Add(so);
				// The greensCreated, redsCreated and lightRedsCreated counters grow once per piece
				// of that colour, so they count every such piece built since they were last reset.
				greensCreated++;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eBlueBall:
				screenx = sx;
				screeny = sy;
				// Blue and red balls use greenBallPrefab rather than the prefab argument.
				so.CreateSprite(objName,greenBallPrefab,54*gameScale,54*gameScale,162*gameScale,162*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				so.bSphereCollider = true;
				so.bFlingable = true;
				gameBoxes.Add(so);
				hasSoundFX = true;
				break;
				
			case typeOfBox.eRedBall:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,greenBallPrefab,52*gameScale,52*gameScale,216*gameScale,164*gameScale,screenx*gameScale,screeny*gameScale,0, 52*gameScale, 52*gameScale, direction, angle);
				// Red balls and red boxes are not destructable and are wiggleable, while light red
				// boxes are flingable instead.
				so.bRed = true; 
				so.bDestructable = false;
				so.bWiggleable = true;
				so.bSphereCollider = true;
				redsCreated++;
				gameBoxes.Add(so);
				hasSoundFX = true;
				break;
				
			case typeOfBox.eGreenBox: 
				screenx = sx;
				screeny = sy;
				if (greenSex == 1) {
					so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,0*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				}
				if (greenSex == 2) {
					so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,162*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				}
				so.bGreen = true;
				so.bDestructable = false;
				so.bWiggleable = true;
				so.bBox = true;
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				greensCreated++;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eBlueBox:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,108*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				so.bBox = true;
				so.bBoxCollider = true;
				so.bFlingable = true;
				gameBoxes.Add(so);
				hasSoundFX = true;
				break;
				
			case typeOfBox.eRedBox:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,216*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				so.bRed = true;
				so.bDestructable = false;
				so.bWiggleable = true;
				so.bBox = true;
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				redsCreated++;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eLightRedBox:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,54*gameScale,54*gameScale,272*gameScale,0*gameScale,screenx*gameScale,screeny*gameScale,0, 54*gameScale, 54*gameScale, direction, angle);
				so.bRed = true;
				so.bBox = true;
				so.bBoxCollider = true;
				so.bFlingable = true;
				gameBoxes.Add(so);
				lightRedsCreated++;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eGreyBox:
				screenx = sx;
				screeny = sy;
				// The grey box reads its sheet region from an x of -1 times gameScale.
				so.CreateSprite(objName,prefab,52*gameScale,52*gameScale,-1*gameScale,216*gameScale,screenx*gameScale,screeny*gameScale,0, 52*gameScale, 52*gameScale, direction, angle);
				so.bDestructable = false;
				so.bWiggleable = true;
				so.bBoxCollider = true;
				so.bStationary = true;
				gameBoxes.Add(so);
				break;
				
			case typeOfBox.eWoodBox:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,52*gameScale,52*gameScale,0,162*gameScale,screenx*gameScale,screeny*gameScale,0, 52*gameScale, 52*gameScale, direction, angle);
				so.bFlingable = true;
				so.bDestructable = true;
				so.bBoxCollider = true;
				so.bStationary = true;
				gameBoxes.Add(so);
				break;
			
			case typeOfBox.eWoodPlatform:
				// swap to higher res version of iphone graphics
				if (isIphone4 || isIpad) {
					// On higher-resolution devices the long and big wooden platforms switch to the
					// second game-objects sheet before their sprite is made, so the source
					// rectangles in the isIphone4 and isIpad branch refer to that sheet.
					so.Init (this,smGameObjects2);
				}
				screenx = sx;
				screeny = sy;
				if (isIphone) {
					so.CreateSprite(objName,prefab,208,28,729,1,screenx*gameScale,screeny*gameScale,0, 208, 28, direction, angle);
				}
				if (isIphone4 || isIpad) {
					so.CreateSprite(objName,prefab,416,56,0,470,screenx*gameScale,screeny*gameScale,0, 416, 56, direction, angle);	
				}
				so.bDisintegratable = true;
				so.bBoxCollider = true;
				so.bStationary = true;
				gameBoxes.Add(so);
				break;
			
			case typeOfBox.eWoodPlatformS:
				screenx = sx;
				screeny = sy;
				if (isIphone) {
					// The small platform stays on the first sheet on every device and picks only a
					// different rectangle per device.
					so.CreateSprite(objName,prefab,68,28,941,1,screenx*gameScale,screeny*gameScale,0, 68, 28, direction, angle);
				}
				if (isIphone4 || isIpad) {
					so.CreateSprite(objName,prefab,128,56,654,5,screenx*gameScale,screeny*gameScale,0, 128, 56, direction, angle);
				}
				so.bDisintegratable = true;
				so.bBoxCollider = true;
				so.bFlingable = false;
				gameBoxes.Add(so);
				break;
				
			case typeOfBox.eWoodPlatformB:
				// swap to higher res version of iphone graphics
				if (isIphone4 || isIpad) {
					so.Init (this,smGameObjects2);
				}
				screenx = sx;
				screeny = sy;
				if (isIphone) {
					// The big wood and metal platforms pass a source rectangle of 390 or 394 by
					// 28, but a display size of 392 by 26.
					so.CreateSprite(objName,prefab,390*gameScale,28*gameScale,336*gameScale,0,screenx*gameScale,screeny*gameScale,0, 392*gameScale, 26*gameScale, direction, angle);
				}
				if (isIphone4 || isIpad) {
					so.CreateSprite(objName,prefab,390*gameScale,28*gameScale,0,0,screenx*gameScale,screeny*gameScale,0, 392*gameScale, 26*gameScale, direction, angle);
				}
				so.bDisintegratable = true;	
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				break;
			
			case typeOfBox.eMetalPlatform:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,208*gameScale,28*gameScale,0,433*gameScale,screenx*gameScale,screeny*gameScale,0, 208*gameScale, 28*gameScale, direction, angle);
				so.bDestructable = false;
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				break;
				
			case typeOfBox.eMetalPlatformB:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,394*gameScale,28*gameScale,0,462*gameScale,screenx*gameScale,screeny*gameScale,0, 392*gameScale, 26*gameScale, direction, angle);
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				so.bDestructable = false;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eBoomBox:
				screenx = sx;
				screeny = sy;
				// Bomb boxes and explosion pieces use fixed pixel sizes that are not multiplied by
				// gameScale; only their screen position is.
				so.CreateSprite(objName,prefab,54,54,1,270,screenx*gameScale,screeny*gameScale,0, 54, 54, direction, angle);
				so.bBoxCollider = true;
				gameBoxes.Add(so);
				so.bDestructable = true;
				so.bBomb = true;
				hasSoundFX = true;
				break;
				
			case typeOfBox.eExplosionPiece:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,36,34,5,366,screenx*gameScale,screeny*gameScale,0, 36, 34, direction, angle);
				so.ScaleXY(0.75f,0.75f);
				gameBoxes.Add(so);	
				so.bDestructable = true;
				break;
				
			case typeOfBox.eExplosionPiece2:
				screenx = sx;
				screeny = sy;
				so.CreateSprite(objName,prefab,36,34,5,366,screenx*gameScale,screeny*gameScale,0, 36, 34, direction, angle);
				// Each second-style explosion piece gets an independent random scale between 0.25
				// and 0.75 on each axis, so fragments vary in shape.
				so.ScaleXY(UnityEngine.Random.Range(0.25f,0.75f), UnityEngine.Random.Range(0.25f,0.75f));
				gameBoxes.Add(so);	
				so.bDestructable = true;
				break;
				
		}
		
		// Set after the switch, so every case records its type even when no CreateSprite ran.
		so.boxType = boxType;
		
		if(hasSoundFX){
			// Only pieces whose case set hasSoundFX get a Block component carrying the six hit
			// sounds and a back-reference to this sprite; the grey box, wood box, platforms and
			// explosion pieces get none.
			createBoxBlock = (Block)so.trnMain.gameObject.AddComponent("Block");
			so.blkMain = createBoxBlock;
			createBoxBlock.hit1 = hit1;
			createBoxBlock.hit2 = hit2;
			createBoxBlock.hit3 = hit3;
			createBoxBlock.hit4 = hit4;
			createBoxBlock.hit5 = hit5;
			createBoxBlock.hit6 = hit6;
			createBoxBlock.thisSO = so;
		}
		
		// A hiding gem is a flag on the piece, not a separate object; gemsCreated counts such
		// pieces.
		if (bHidingGem) {
			gemsCreated++;
			so.bHidesGem = true;
		}
		
		UID++;
		
		// Cleared after use so that a later call whose case never assigns hasSoundFX does not
		// inherit true from this one.
		hasSoundFX = false;
		
		angle = 0;			// set angle back to 0 - we are still creating the box
		iAngle = 0;
			// Collider scaling runs last because the case branches above decide which collider
			// flag is set; a piece with neither flag gets no scaling.
			if (so.bBoxCollider) {
				ScaleBoxColliders(gameScale, so);
			}
			if (so.bSphereCollider) {
				ScaleSphereColliders(gameScale, so);
			}

		return so;	
	}
    /// <summary>
    /// Returns the full path of branding image number i, trying splashN.jpg and then splashN.png,
    /// or null if neither file exists. ShowSplashScreen uses the null result to stop its loop.
    /// </summary>
    private string GetBrandingPath(int i)
    {
        string strPath = null;

        //Device path
        FileInfo fiDataPath = new FileInfo(Application.dataPath);

        if (Application.isEditor)
        {
            // In the editor the folder is resolved from the parent of Application.dataPath, under
            // a Windows Binary subfolder; an OSX player looks inside dataPath itself, and any
            // other player uses the parent of dataPath.
            strPath = fiDataPath.DirectoryName + "/Windows Binary/branding/splash" + i + ".jpg";
        }
        else
        {
            if (Application.platform == RuntimePlatform.OSXPlayer)
                strPath = Application.dataPath + "/branding/splash" + i + ".jpg";
            else
                strPath = fiDataPath.DirectoryName + "/branding/splash" + i + ".jpg";

        }
        
        //In some cases, we should replace "/" with "\" to get the path
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            strPath = strPath.Replace("/", "\\");
        
        // For i = 2, this checks branding/splash2.jpg first; only when that file is absent is
        // splash2.png tried below.
        if (File.Exists(strPath))
            return strPath;
        
        if (Application.isEditor)
        {
            strPath = fiDataPath.DirectoryName + "/Windows Binary/branding/splash" + i + ".png";
        }
        else
        {
            if (Application.platform == RuntimePlatform.OSXPlayer)
                strPath = Application.dataPath + "/branding/splash" + i + ".png";
            else 
                strPath = fiDataPath.DirectoryName + "/branding/splash" + i + ".png";
            
        }
    
        //In some cases, we should replace "/" with "\" to get the path
        if (	Application.platform == RuntimePlatform.WindowsPlayer || 
                Application.platform == RuntimePlatform.WindowsEditor)
            strPath = strPath.Replace("/", "\\");
    
        if (File.Exists(strPath))
            return strPath;
        
        return null;
    }
    /// <summary>
    /// Runs as a coroutine. Branding images 1, 2, 3 and so on are each faded in, held and faded out
    /// until one is missing. Then the splash sprite grows in and stays until a click or a timeout,
    /// and the method finally hands off through EndLevel.
    /// </summary>
    private IEnumerator ShowSplashScreen()
    {

		// A one-second pause before anything is shown, applied only in full-screen mode.
		if (Screen.fullScreen) yield return new WaitForSeconds(1);

        int iImage = 1;
        string imagePath;

        while (true)
        {
            // Cleared at the top of each pass, so the flag is false whenever no image has been
            // loaded yet.
            bShowBranding = false;

            imagePath = GetBrandingPath(iImage);
            if (imagePath == null)
                break;

            // The whole file is read into memory in one call; the BinaryReader serves only to
            // close the underlying stream.
            FileStream file = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(file);

            byte[] imageBytes = new byte[file.Length];
            file.Read(imageBytes, 0, (int)file.Length);
            reader.Close();

            if (file != null)
            {
                // The 2x2 size is a placeholder: LoadImage replaces the texture's size and
                // contents with those of the decoded JPG or PNG.
                texSplash = new Texture2D(2, 2, TextureFormat.ARGB32, false);
                texSplash.LoadImage(imageBytes);

                cameraFade.FadeIn(1);
                bShowBranding = true;
            }
            else
            {

                Debug.Log("error loading branding image: " + imagePath);
                break;
            }

            // Each image runs about 4.1 seconds: a 1-second fade-in, a 2-second hold, then a
            // 1-second fade-out covered by the 1.1-second wait.
            yield return new WaitForSeconds(2);
            cameraFade.FadeOut(1);
            yield return new WaitForSeconds(0.5f + 0.6f);
            bShowBranding = false;
            iImage ++;
        }

        // After the last branding image, a quick 0.1-second fade-in reveals the splash.
        cameraFade.FadeIn(0.1f);


			
		so = new SpriteObject();
		so.Init(this,smBackgrounds);
        if (isIphone || isIphone4) {
	 		// The splash uses the full screen size but a source rectangle inset by one pixel,
	 		// (1,1) with a size of width-2 by height-2, and is centred at (240,160) times
	 		// gameScale.
	 		so.CreateSprite("splash",emptyObjectPrefab,globals.screenwidth,globals.screenheight,1,1,240*gameScale,160*gameScale,1, (globals.screenwidth - 2), (globals.screenheight - 2), SpriteObject.Directions.None, 0, 0);
		} 
		if (isIpad) {	
	 		// The iPad splash has a fixed 960x640 size and is offset by (32,65) so it sits centred
	 		// on the larger screen.
	 		so.CreateSprite("splash",emptyObjectPrefab,960,640,1,1,(240*gameScale) + 32,(160*gameScale) + 65,1, 958, 638, SpriteObject.Directions.None, 0, 0);
		}
		so.ScaleXY(0.1f,0.1f);
		// Twenty steps grow the scale from 0.1 to 0.1 + 19/20 = 1.05, each step waiting at least
		// 0.01 seconds.
		for(int x = 0; x < 20; x ++) {
			so.ScaleXY(0.1f + x/20.0f, 0.1f + x/20.0f);
			yield return new WaitForSeconds(0.01f);
		}
		
		float start = Time.time; 
        float fWait = 1;

        // The splash stays up for 1 second, or 2 seconds in desktop play mode, unless the left
        // mouse button ends it early.
        if (playMode == PlayMode.Desktop)
            fWait = 2;

		while (true) {	
			// Yielding null first means the click and time checks run once per frame.
			yield return null;

			if(Input.GetMouseButtonDown(0)) break;	
			if(Time.time - start > fWait) break;
		}
		
		cameraFade.FadeOut(0.6f);
		yield return new WaitForSeconds(0.5f);
		so.DestroySprite();
		// Level -4 is set before EndLevel with reset, which uses it to decide what loads next.
		level = -4;
		EndLevel(levelEndStatus.reset );
	}
		
	
	private void ResetCoreObjectPositions() {	
		if (isIphone) {
	    	// The camera centres on half of each device's screen size: (240,160) for 480x320,
	    	// (480,320) for 960x640 and (512,384) for 1024x768, at z -200.
	    	Camera.main.transform.position = new Vector3( 240, 160,-200);
		}
		if (isIphone4) {
			Camera.main.transform.position = new Vector3(480, 320,-200);
		}
		if (isIpad) {
			Camera.main.transform.position = new Vector3(512,384,-200);
		}
	    // reset core game objects back to original positions 
		smGameObjects.transform.position = new Vector3(0,0,-5);
		smGameObjects2.transform.position = new Vector3(0,0,-10);
		smAlphaFade.transform.position = new Vector3(0,0,-91); // put the alphafade in front of the game skin so soft alpha lines are not seeing through
		smBackgrounds.transform.position = new Vector3(0,0,   70);
		smIconMap.transform.position = new Vector3(0,0,-90);
		smIconMap2.transform.position = new Vector3(0,0,-89);
		smBackgroundEffects.transform.position = new Vector3(0,0,-80);
		if (level>20 && level<=60 && !isIphone) {
			// For levels 21 to 60 on devices other than the first iPhone, background effects move
			// from -80 to 69, just in front of the backgrounds at 70.
			smBackgroundEffects.transform.position = new Vector3(0,0, 69);  // move up behind background
		}
		
	
		// Only when the level being set up is the one last played does the camera start away from
		// centre, for levels 21 (outside the tutorial), 39, 41, 44 and 60.
		if (levelLastPlayed==level) {
			switch(level) {
				case 21:
					if (!isTutorial) {
						if (isIphone) {
							// Levels 21 and 39 start the camera shifted left of the screen; 41, 44
							// and 60 start it shifted up.
							Camera.main.transform.position = new Vector3(-31,160,-200);
						}
						if (isIphone4) {
							Camera.main.transform.position = new Vector3(-64,320,-200);
						}
						if (isIpad) {
							Camera.main.transform.position = new Vector3(-64,384,-200);
						}
					}
				break;
				
				case 39:
					if (isIphone) {
						Camera.main.transform.position = new Vector3(-31,160,-200);
					}
					if (isIphone4) {
						Camera.main.transform.position = new Vector3(-64,320,-200);
					}
					if (isIpad) {
						Camera.main.transform.position = new Vector3(-64,384,-200);
					}
				break;
				
				case 41:
					if (isIphone) {
						Camera.main.transform.position = new Vector3(240,380,-200);
					}
					if (isIphone4) {
						Camera.main.transform.position = new Vector3(480,756,-200);
					}
					if (isIpad) {
						Camera.main.transform.position = new Vector3(512,756,-200);
					}
				break;
				
				case 44:
					if (isIphone) {
						Camera.main.transform.position = new Vector3(240,380,-200);
					}
					if (isIphone4) {
						Camera.main.transform.position = new Vector3(480,756,-200);
					}
					if (isIpad) {
						Camera.main.transform.position = new Vector3(512,756,-200);
					}
				break;
				case 60:
					if (isIphone) {
						Camera.main.transform.position = new Vector3(240,380,-200);
					}
					if (isIphone4) {
						Camera.main.transform.position = new Vector3(480,756,-200);
					}
					if (isIpad) {
						Camera.main.transform.position = new Vector3(512,756,-200);
					}
				break;
				
			}
		}
		
		// Refreshes the transform of the first digit sprite of bf1, bf2, parNum and parNum2 after
		// the moves above; this is skipped before level 1 and in the tutorial.
		if (level>=1 && !isTutorial) {
			bf1.soNums[0].sprMain.Transform();
			bf2.soNums[0].sprMain.Transform();
			parNum.soNums[0].sprMain.Transform();
			parNum2.soNums[0].sprMain.Transform();
		}
	}
	
	/// <summary>
	/// Coroutine that marks this level's intro as played, fades out a text strip, and then ends the
	/// level.
	/// </summary>
	private IEnumerator LevelSelectIntro() {
		
		// The key is the level number followed by introPlayed, so level -20 stores 1 under
		// "-20introPlayed".
		PlayerPrefs.SetInt(level + "introPlayed", 1);
		
		introText = new SpriteObject();
		
		switch(level) {					
			// Each of the three level-select screens draws a different text strip, with a sheet
			// rectangle and screen centre chosen for each device.
			case -30:
				introText.Init(this,smAlphaFade);
				introText.bDestructable = false;
				if (isIphone) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,366,18,0,360,240,160,1,SpriteObject.Directions.None);
				}
				if (isIpad) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,728,32,3,718,512,384,1,SpriteObject.Directions.None);
				}
				if (isIphone4) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,728,32,3,718,480,320,1,SpriteObject.Directions.None);
				}
				// Starts the text at full opacity before the fade loop reduces it.
				introText.RemoveAlpha(1.0f,false);
				break;
				
			case -20:
				introText.Init(this,smAlphaFade);
				introText.bDestructable = false;
				if (isIphone) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,344,18,0,342,240,160,1,SpriteObject.Directions.None);
				}
				if (isIpad) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,686,32,2,680,512,384,1,SpriteObject.Directions.None);
				}
				if (isIphone4) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,686,32,2,680,480,320,1,SpriteObject.Directions.None);
				}
				introText.RemoveAlpha(1.0f,false);
				break;
				
			case -10:
				introText.Init(this,smAlphaFade);
				introText.bDestructable = false;
				if (isIphone) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,278,18,0,323,240,160,1,SpriteObject.Directions.None);
				}
				if (isIpad) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,552,32,1,644,512,384,1,SpriteObject.Directions.None);
				}
				if (isIphone4) {
					introText.CreateSprite("intro Text 1",emptyObjectPrefab,552,32,1,644,480,320,1,SpriteObject.Directions.None);
				}
				introText.RemoveAlpha(1.0f,false);
				break;
		}
		
		
		// The loop runs 21 times at 0.1 seconds each, about 2.1 seconds. Each pass applies the
		// current levelSelectAlpha and then lowers it by 0.05, so the shared field ends 1.05 below
		// its starting value.
		for(lsi = 0; lsi <=20; lsi ++) {
			yield return new WaitForSeconds(0.1f);
			introText.RemoveAlpha(levelSelectAlpha,false);
			levelSelectAlpha -= 0.05f;
		}
		if (level==-10) {
			// Only the -10 screen moves on to real play: level becomes 1 before EndLevel, while
			// -30 and -20 keep their level value.
			level = 1;	// set back to 1 to start levels
		}
		// The fade-out starts before the sprite is destroyed, and the half-second wait keeps the
		// text on screen while the fade runs.
		cameraFade.FadeOut(1f);
		yield return new WaitForSeconds(0.5f);
		introText.DestroySprite();
		EndLevel(levelEndStatus.reset);

	}

}
