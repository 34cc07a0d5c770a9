using UnityEngine;


public partial class Main : MonoBehaviour
{
	// function called to create the tutorial levels

	public void CreateTutorialEffects(int TutLevel)
	{
		// Kept in a field so other code can see which stage is active after this call returns.
		tutLevel = TutLevel;
		
		// Set before any branch runs. Only the completed-stage branches clear it again, so a
		// practice layout, or a TutLevel outside 1 to 7, leaves it true.
		isTutorial = true;
		
		
		//create the two tet objects, the big one is moved depending on the length of the text for display
		tutorialTextBig = new SpriteObject();
		// Both text objects are always created, even when the stage is already done. A completed
		// stage never calls CreateSprite on them, so their trnMain checks at the end keep them out
		// of gameBoxes.
		tutorialTextBig.Init(this, smBackgroundEffects);
		
		tutorialText = new SpriteObject();
		// Case 6 calls Init on both text objects again with smBackgrounds, so the manager passed
		// here only holds for the other stages.
		tutorialText.Init(this, smBackgroundEffects);
		
		
			//create 9-slice sprite for tutorial arrow and rotate it slightly
			tutorialArrow = new SpriteObject();
		
		// use the materials from the things object if ipad or ipad 4 - target the red boxes location
		if (isIphone4 || isIpad)
		{
			// On the high-resolution devices the arrow is drawn from smGameObjects2 instead of
			// smBackgroundEffects. CreateMultiResSprite below uses the same numbers on every
			// device.
			tutorialArrow.Init(this, smGameObjects2);
		}
		
		else
		{
			// This branch is taken whenever neither isIphone4 nor isIpad is set, including when
			// isIphone is also false.
			tutorialArrow.Init(this, smBackgroundEffects);
		}
	
		
		//switch for a tutorial level
		switch(TutLevel)
		{
				
			// Each case has the same two-way shape. If isTutorialDone[TutLevel] is false, it
			// builds help text, sometimes the arrow, and a practice layout. Otherwise it builds a
			// challenge layout, starts the banner once and clears isTutorial. TutLevel indexes
			// isTutorialDone and arIsLevelLoaded only inside a case, so values outside 1 to 7
			// never touch either array.
			case 1:
			{
					//first tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 390, 78, 0, 0, 240, 230, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 287, 1,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// The three device checks are separate ifs, not else-ifs. If more than
							// one flag is set, each matching block runs in turn and the last
							// CreateSprite call sets the final sprite. On HD devices the
							// help-screen material is loaded before any sprite uses it, and the
							// source rectangle is doubled, so 390x78 becomes 780x156.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 390*2, 78*2, 0, 0, 480, 460, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 480, 574, 1,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							// The iPad uses the same doubled source rectangle as the iPhone 4 but
							// a different screen position, here 512,524 against 480,460.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 390*2, 78*2, 0, 0, 512, 524, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 512, 638, 1,SpriteObject.Directions.None);

						}
						
						// create the tutorial arrow	
						tutorialArrow.CreateMultiResSprite("tutorial arrow", emptyObjectPrefab, 90,52, 226, 319, 387,43, 2, SpriteObject.Directions.None);
		
						//rotate the tutorial arrow
						tutorialArrow.Rotate(25, true);
						
						//hide the tutorial arrow
						tutorialArrow.Hide();
						
						//start coroutine to make the arrow bounce
						StartCoroutine(TutorialArrowBounce());	
							
						//create red boxes in a pyramid and u="teach the grav dir
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 172, SpriteObject.Directions.Down);

						// The pyramid rows sit 27 apart in x and 56 (2*28) apart in y. This row is
						// at x 213 and 267, y 116. The top row below is at x 186, 240 and 294, y
						// 60.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 - 27, 172 - (2 * 28), SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 + 27, 172 - (2 * 28), SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 - ( 2 * 27), 172 - (4 * 28), SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 + ( 2 * 27), 172 - (4 * 28), SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 172 - (4 * 28), SpriteObject.Directions.Down);
	
						//create wood platform beneath
						soTutorialSprite1 = CreateBox("woodplatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 24, SpriteObject.Directions.None);

					}
					else
					{
					
						// Challenge layout. Boxes are 55 apart along y 250, at x 190, 245, 300 and
						// 355, with red at both ends of the row.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 245, 250, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 245+55, 250, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 245-55, 250, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 245+110, 250, SpriteObject.Directions.Down);
					
						// The centre platform sits at 270,210, 40 below the box row.
						CreateBox("center platform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240+30, 250-40, SpriteObject.Directions.None);
					
						// The small platforms are placed at scattered heights, and the two extra
						// red boxes at 60,125 and 400,175 sit next to them.
						CreateBox(" platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240-16, 145, SpriteObject.Directions.None);
						CreateBox("platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240+63, 110, SpriteObject.Directions.None);
						CreateBox(" platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240-53, 25, SpriteObject.Directions.None);
						CreateBox(" platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240-180, 85, SpriteObject.Directions.None);
							CreateBox(" platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240+160, 135, SpriteObject.Directions.None);
						
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-(2*90), 125, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+(2*80), 175, SpriteObject.Directions.Down);
										
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// The banner coroutine starts only the first time this completed stage
							// is built. Setting the flag right after keeps a rebuild of the stage
							// from showing it again.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						// From here on the stage counts as a normal level for code that reads
						// isTutorial.
						isTutorial = false;
					}
			}
			// Falling out of any case leads to the shared gameBoxes registration below.
			break;
			
			// Same help text set-up as stage 1, but with a different source rectangle, 444x74 at
			// 0,80.
			case 2:
			{
					//second tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 444, 74, 0, 80, 240, 230, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 287, 1,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// HD material first, then doubled source values: 888x148 at 0,160.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 444*2, 74*2, 0, 80*2, 480, 460, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 480, 574, 1,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 444*2, 74*2, 0, 80*2, 512, 524, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 512, 638, 1,SpriteObject.Directions.None);

						}
												
						// create the tutorial arrow	
						tutorialArrow.CreateMultiResSprite("tutorial arrow", emptyObjectPrefab, 90,52, 226, 319, 375,122, 2, SpriteObject.Directions.None);			
						
						//rotate the tutorial arrow
						tutorialArrow.Rotate(20, true);
						
						//hide the tutorial arrow
						tutorialArrow.Hide();
						
						//start coroutine to make the arrow bounce
						StartCoroutine(TutorialArrowBounce());	
							
						//create red boxes in a pyramid and u="teach the grav dir
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240, 172, SpriteObject.Directions.Down);

						// Same pyramid geometry as stage 1, built from light red boxes on a metal
						// platform.
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240 - 27, 172 - (2 * 28), SpriteObject.Directions.Down);
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240 + 27, 172 - (2 * 28), SpriteObject.Directions.Down);
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240 - ( 2 * 27), 172 - (4 * 28), SpriteObject.Directions.Down);
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240 + ( 2 * 27), 172 - (4 * 28), SpriteObject.Directions.Down);
						CreateBox("light Red Box", redBoxPrefab, typeOfBox.eLightRedBox, 240, 172 - (4 * 28), SpriteObject.Directions.Down);
		
						//create metal platform beneath
						CreateBox("metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 240, 24, SpriteObject.Directions.None);
			
					}
					else
					{
			
						// Three small wood platforms 100 apart at y 25, at x 140, 240 and 340.
						CreateBox("wood Platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 25, SpriteObject.Directions.None);
						CreateBox("wood Platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240 - 100, 25, SpriteObject.Directions.None);
						CreateBox("wood Platform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240 + 100, 25, SpriteObject.Directions.None);
				
						// Light red boxes step up 25 in x per row toward the green box at the
						// peak, 240,215. The rows are at y 65, 115, 165 and 215. The first pair
						// uses 25+40 and 15+1*50, both 65.
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 - 75, 25 + 40, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 - 50, 15 + (2 * 50), SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 - 25, 15 + (3 * 50), SpriteObject.Directions.Down);
					
						CreateBox("greenBox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 15 + (4 * 50), SpriteObject.Directions.Down);
					
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 + 25, 15 + (3 * 50), SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 + 50, 15 + (2 * 50), SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240 + 75, 15 + 1 * 50, SpriteObject.Directions.Down);
					
					
						// Wood boxes at 165 and 315, y 240, with red boxes 50 above them.
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240 + 75, 240, SpriteObject.Directions.None);
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240 - 75, 240, SpriteObject.Directions.None);
				
				
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 + 75, 240 + 50, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 - 75, 240 + 50, SpriteObject.Directions.Down);
		
		
						// The outer red boxes point inward, Left on the right side and Right on
						// the left side, unlike the Down boxes elsewhere.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 + 75 + 50, 240, SpriteObject.Directions.Left);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 - 75 - 50, 240, SpriteObject.Directions.Right);
		
		
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;		
		
					}
			}
			break;
			
			// Stage 3 has no arrow. Its practice setup is a swinging rope and one moving platform
			// started as coroutines, so they are built over the next frames rather than within
			// this call.
			case 3:
			{
					//third tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// winTime is only assigned in some branches. Stages 1, 2, 5 and 7, and the
						// practice layouts of 4 to 7, keep whatever value it already holds.
						winTime=5.0f;
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, (200 * 2),(35 * 2), 4, 443, 240, 70, 1, SpriteObject.Directions.None);
							// Stage 3 places the large text near the bottom (y 20), and the help
							// text at y 70 on the iPhone.
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 20, 1,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// The HD iPhone doubles source values: 800x140 at 8,886, shown at
							// 480,140.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 400 * 2,70 * 2, 4*2, 443*2, 480, 140, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 480, 40, 1,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							// The iPad text y is 204 here, while the large text uses 104.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 400 * 2,70 * 2, 4*2, 443*2, 514, 204, 1, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 512, 104, 1,SpriteObject.Directions.None);

						}
						
						// The rope carries a green box from 240,310.
						StartCoroutine(CreateSwingingRope(typeOfBox.eGreenBox, 240, 310, 0, 200));
						// A small wood platform starts at 240,120. The true flag is also passed to
						// the three challenge platforms below, while stage 6 passes false.
						StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 240, 120, 120, 10, true));
					}
					else
					{
			
						// A shorter winTime than the 5.0 used by the stage 3 practice layout.
						winTime=3.5f;
						
						// The big platform at y 220 holds three green boxes 60 apart at y 260.
						CreateBox("big plat", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 240, 220, SpriteObject.Directions.None);
						
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 260, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 300, 260, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 180, 260, SpriteObject.Directions.Down);

						
						// Three moving small platforms at y 20, 185 and 110 share the same 75 and
						// 10 arguments and differ only in start position.
						StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 240, 20, 75, 10, true));
						
						StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 300, 185, 75, 10, true));
						
						StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 180, 110, 75, 10, true));
						
						
						// Red boxes 120 either side of centre, level with the green boxes at y
						// 260.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 + 120, 220 + 40, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240 - 120, 220 + 40, SpriteObject.Directions.Down);
						
		
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;
					}
			}
			break;
			
			// Stage 4 passes 2 instead of 1 as the ninth argument to the text sprites, as stages 5
			// to 7 do.
			case 4:
			{
					//fourth tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 386, 52, 0, 391,240, 240, 2, SpriteObject.Directions.None);
							// The iPhone large text sits at y 282, while stages 1, 2, 5 and 7 use
							// 287.
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 282, 2,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// HD values: 772x104 at 0,782 for the help text.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 386 * 2,52 * 2, 0, 391*2, 480, 480, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154 * 2,34 * 2, 8*2, 306*2, 480, 564, 2,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							// Same doubled source values, iPad screen positions.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 386 * 2,52 * 2, 0, 391*2, 512, 544, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154 * 2,34 * 2, 8*2, 306*2, 512, 628, 2,SpriteObject.Directions.None);

						}
												
						// The blue box at 240,160 is the centre of a cross, with three red boxes
						// on each arm at 50, 100 and 150 from it.
						CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 160, SpriteObject.Directions.None);
			
						// The arms are nudged 1 off the centre line, +1 x for the upper arm and -1
						// x for the lower. Each arm's direction points back toward the blue box:
						// the upper arm is Down, the lower Up, the right arm Left and the left arm
						// Right.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+1, 160+50, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+1, 160+50 * 2, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+1, 160+50 * 3, SpriteObject.Directions.Down);
						
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-1, 160-50, SpriteObject.Directions.Up);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-1, 160-50 * 2, SpriteObject.Directions.Up);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-1, 160-50 * 3, SpriteObject.Directions.Up);
						
						
						// Horizontal arms are nudged in y the same way: 159 on the right and 161
						// on the left.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+50, 160-1, SpriteObject.Directions.Left);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+50 * 2, 160-1, SpriteObject.Directions.Left);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240+50 * 3, 160-1, SpriteObject.Directions.Left);
						
						
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-50, 160+1, SpriteObject.Directions.Right);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-50 * 2, 160+1, SpriteObject.Directions.Right);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240-50 * 3, 160+1, SpriteObject.Directions.Right);
			
					}
					else
					{
						
						// Layout values are written as products. For example, 250 + 10 * 20 is x
						// 450, and 25 * 10 is y 250.
						winTime=3.5f;
						
						
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 250 + 10 * 20, 25 * 10, SpriteObject.Directions.Down);
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 250 + 10 * 20, 20 * 10, SpriteObject.Directions.None);
						
						// CreatePairedBoxes takes two box types, a prefab, a position and a flag.
						// This pair starts at 450,55.
						CreatePairedBoxes(typeOfBox.eLightRedBox,typeOfBox.eGreenBox,greenBoxPrefab, 250 + 10 * 20, 11 * 5, true);
						
						// A pair at 65,200 with the flag false.
						CreatePairedBoxes(typeOfBox.eLightRedBox,typeOfBox.eGreenBox, greenBoxPrefab, 13 * 5, 20 * 10, false);
						
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 10 * 20, 20 * 10, SpriteObject.Directions.Down);
						
						// The types here are given in the opposite order from the other pairs,
						// green first. It starts at 320,225.
						CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 16 * 20, 45 * 5, true);
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 10 * 20, 15 * 10, SpriteObject.Directions.None);
						
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 2 * 20, 10 * 10, SpriteObject.Directions.None);
						// This green box at 40,50 points Up under the wood box at 40,100. It is
						// one of the calls that pass the extra 0 and true arguments.
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 2 * 20, 5 * 10, SpriteObject.Directions.Up, 0, true);
						
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 10 * 20, 3 * 10, SpriteObject.Directions.None);
						// Side-facing green boxes sit next to wood boxes: Right at 150,30 and Left
						// at 370,100.
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 15 * 10, 3 * 10, SpriteObject.Directions.Right);
						// 17 * 10 + 5 gives x 175 and 18 * 5 gives y 90.
						CreatePairedBoxes(typeOfBox.eLightRedBox,typeOfBox.eGreenBox, greenBoxPrefab, 17 *10 + 5, 18 * 5, false);
						
						CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 32 * 10, 10 * 10, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 37 * 10, 10 * 10, SpriteObject.Directions.Left);
						
										
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;
					
					}
			}
			break;
			
			// Stage 5 practice: four boxes on four small platforms 96 apart (x 96, 192, 288, 384),
			// 40 above them.
			case 5:
			{
					//fifth tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 376, 38 * 2, 0, 116*2, 240, 230, 2, SpriteObject.Directions.None);
							// The iPhone help text uses 376x76 at 0,232, already written with *2
							// factors. The HD blocks double those again, to 752x152 at 0,464.
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 287, 2,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// HD material first, then the doubled source values.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 376 * 2,38 * 2 * 2, 0, 116*2*2, 480, 460, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154 * 2, 34 * 2,8 * 2,306 * 2, 480, 574, 2,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							// Same doubled values, iPad screen positions.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 376 * 2,38 * 2 * 2, 0, 116*2*2, 512, 524, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154 * 2, 34 * 2, 8 * 2,306 * 2, 512, 638, 2,SpriteObject.Directions.None);

						}
												
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, (96*1), 145, SpriteObject.Directions.Down);
						// The green and blue boxes here are created from redBoxPrefab while their
						// type argument differs. The type is what separates them in these calls.
						CreateBox("greenbox", redBoxPrefab, typeOfBox.eGreenBox, (96*2), 145, SpriteObject.Directions.Down);
						CreateBox("bluebox", redBoxPrefab, typeOfBox.eBlueBox, (96*3), 145, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, (96*4), 145, SpriteObject.Directions.Down);
						
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*1), 105, SpriteObject.Directions.None);
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*2), 105, SpriteObject.Directions.None);
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*3), 105, SpriteObject.Directions.None);
					
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*4), 105, SpriteObject.Directions.None);
			
					}
					else
					{
						
				
						// Two metal platforms at 110 and 373, y 34.
						CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 110, 34, SpriteObject.Directions.None);
						CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 373, 34, SpriteObject.Directions.None);
		
						// Around centre: blue boxes at 200 and 280, y 84, a red box at y 134 and a
						// light red box at y 184. Columns of blue under green sit 140 either side.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 134, SpriteObject.Directions.Down);
						CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240+40, 84, SpriteObject.Directions.Down);
						CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240-40, 84, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 240, 184, SpriteObject.Directions.Down);
					
						
		
			
			
			
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240+140, 134, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240-140, 134, SpriteObject.Directions.Down);

						CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240+140, 84, SpriteObject.Directions.Down);
						CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240-140, 84, SpriteObject.Directions.Down);
		
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;
					
					}
			}
			break;
			
			// Stage 6 moves both text objects to smBackgrounds in every device branch, and the HD
			// branches skip LoadMaterial. The HD values are given directly, 924x144 at 0,646,
			// rather than as *2 products.
			case 6:
			{
					//sixth tutorial level
					
					//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						if(isIphone)
						{
							
							// Init is called again on objects already set up with
							// smBackgroundEffects at the top of this method.
							tutorialText.Init(this, smBackgrounds);
							tutorialTextBig.Init(this, smBackgrounds);
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 226 * 2, 37 * 2, 3, 325, 240, 210, 2, SpriteObject.Directions.None);
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 28, 1, 242*2, 240, 267, 2,SpriteObject.Directions.None);

						}
						
						if(isIphone4)
						{
							
							tutorialText.Init(this, smBackgrounds);
							tutorialTextBig.Init(this, smBackgrounds);
							
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 924, 144, 0, 646, 480, 420, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 306, 56, 3, 964, 480, 534, 2,SpriteObject.Directions.None);

						}
						
						if(isIpad)
						{
							tutorialText.Init(this, smBackgrounds);
							tutorialTextBig.Init(this, smBackgrounds);
							
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 924, 144, 0, 646, 512, 484, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 306, 56, 3, 964, 512, 598, 2,SpriteObject.Directions.None);
						}
						
						// Sorted once, after the text sprites are added to smBackgrounds, so the
						// new sprites take their place in its draw order.
						smBackgrounds.SortDrawingOrder();

						// Red boxes and platforms at x 580 and -100 lie beyond the 96 to 384 span
						// of the other practice boxes, on both sides.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 580, 140, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, -100, 140, SpriteObject.Directions.Down);

						// Same four-column layout as stage 5, but 20 lower (boxes at y 125,
						// platforms at y 85).
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, (96*1), 125, SpriteObject.Directions.Down);
						CreateBox("greenbox", redBoxPrefab, typeOfBox.eGreenBox, (96*2), 125, SpriteObject.Directions.Down);
						CreateBox("bluebox", redBoxPrefab, typeOfBox.eBlueBox, (96*3), 125, SpriteObject.Directions.Down);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, (96*4), 125, SpriteObject.Directions.Down);
						
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*1), 85, SpriteObject.Directions.None);
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*2), 85, SpriteObject.Directions.None);
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*3), 85, SpriteObject.Directions.None);
					
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, (96*4), 85, SpriteObject.Directions.None);
						
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 580, 90, SpriteObject.Directions.None);
						CreateBox("woodplat", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, -100, 90, SpriteObject.Directions.None);
			
					}
					else
					{
					
					
						// Three columns at x 25, 300 and 575. Each has a grey box at y 280 with a
						// green box pointing Up below it, and a grey box at y 25 with a green box
						// pointing Down above it.
						winTime=2.5f;
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 25, 280, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 25, 230, SpriteObject.Directions.Up);
						
						
						
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 25, 25, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 25, 75, SpriteObject.Directions.Down);
						
						
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 300, 280, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 300, 230, SpriteObject.Directions.Up);
						
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 300, 25, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 300, 75, SpriteObject.Directions.Down);
						
						
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 575, 280, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 575, 230, SpriteObject.Directions.Up);
						
						CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 575, 25, SpriteObject.Directions.None);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 575, 75, SpriteObject.Directions.Down);
						
						
						
						
						// A red box at -240,160 faces Right. The moving wood box starts 50 further
						// right at -190 and is passed false, unlike the stage 3 platforms.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, -240, 160, SpriteObject.Directions.Right);
							
						StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, -190, 160, 60, 10, false));
						
		
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;
					
					}
			}
			break;
			
			case 7:
			{
					//seventh tutorial level
					
						//IF the level hasnt been completed
					if(isTutorialDone[TutLevel] == false)
					{
						
						// The gem state is reset only when the practice layout is built. A
						// completed stage 7 leaves soGemReleased and bGemReleased as they were.
						soGemReleased = null;
						bGemReleased = false;
						
						// Load respective files for retina and non-retina displays
						if(isIphone)
						{
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 426, 76, 14, 155, 240, 50, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154, 34, 8, 306, 240, 287, 2,SpriteObject.Directions.None);

						}

						// Load respective files for retina and non-retina displays
						if(isIphone4)
						{
							
							// HD source values: 852x152 at 28,310, shown at 480,100.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 426 * 2, 76 * 2, 14 * 2, 155 * 2, 480, 100, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154*2, 34*2, 8*2, 306*2, 480, 574, 2,SpriteObject.Directions.None);

						}
						
						// Load respective files for retina and non-retina displays
						if(isIpad)
						{
							// The iPad help text sits at y 164, against 100 on the HD iPhone.
							LoadMaterial(smBackgroundEffects, "mat_HelpScreenHD");
							
							//create the tutorial text
							tutorialText.CreateSprite("tut text", emptyObjectPrefab, 426 * 2, 76 * 2, 14 * 2, 155 * 2, 512, 164, 2, SpriteObject.Directions.None);
							//create the big tutorial text - positwe in the x depends on string length
							tutorialTextBig.CreateSprite("Big tut text", emptyObjectPrefab, 154 * 2, 34 * 2, 8 * 2, 306 * 2, 512, 638, 2,SpriteObject.Directions.None);

						}
						
						// The red box at 240,160 sits 40 above the metal platform at 240,120. It
						// passes the extra 0 and true arguments.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 40 * 6, 20 * 8, SpriteObject.Directions.Down, 0, true);

						// The platform is kept in soTutorialSprite1, as stage 1 keeps its wood
						// platform, so other code can reach it later.
						soTutorialSprite1 = CreateBox("goldplat", metalPlatformPrefab, typeOfBox.eMetalPlatform, 40 * 6, 20 * 6, SpriteObject.Directions.None);
						
						// create the tutorial arrow	
						tutorialArrow.CreateMultiResSprite("tutorial arrow", emptyObjectPrefab,90,52, 226, 319, 325,188, 10, SpriteObject.Directions.None);			
						
						//rotate the tutorial arrow
						tutorialArrow.Rotate(20, true);
						//hide the tutorial arrow
						tutorialArrow.Hide();
						
						//start coroutine to make the arrow bounce
						StartCoroutine(TutorialArrowBounce());	
						
			
					}
					else
					{
					
						// Metal platforms at 138 and 345, y 34.
						CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 138, 34, SpriteObject.Directions.None);
						CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 345, 34, SpriteObject.Directions.None);
		
						// Light red rows use 50 * n + 3: x 53, 103 and 153 at y 74, with one more
						// at 103,174. They mirror the 327 to 427 group on the right.
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 50 * 1+3, 50+24, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 50 * 2+3, 50+24, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 50 * 3+3, 50+24, SpriteObject.Directions.Down);
			
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 50 * 2+3, 150+24, SpriteObject.Directions.Down);
					
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 427, 74, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 377, 74, SpriteObject.Directions.Down);
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 327, 74, SpriteObject.Directions.Down);
						
						CreateBox("lightRedBox", redBoxPrefab, typeOfBox.eLightRedBox, 377, 174, SpriteObject.Directions.Down);
			
			
						// The red boxes at 60 and 420, y 124, pass the same extra 0 and true
						// arguments as the practice red box.
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 60, 124, SpriteObject.Directions.Down,0,true);
						CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 420, 124, SpriteObject.Directions.Down,0,true);
						
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 143, 124, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 337, 124, SpriteObject.Directions.Down);
						CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 74, SpriteObject.Directions.Down);
					
						//if the tutorial splash hasnt already been created - -create it
						if(arIsLevelLoaded[TutLevel] == false)
						{
							// One-time banner per stage. See stage 1.
							StartCoroutine(CreateTutorialCompleteText());
							arIsLevelLoaded[TutLevel] = true;
						}
						
						isTutorial = false;
					
					}

				
			}
			break;
			
			
			
			
			
								
			
			
		}
		
		//make sure tutorial text cant be destroyed
		tutorialText.bDestructable = false;
		
		
		//add to sprite list
		if(tutorialText != null)
		{
			// trnMain is only set for sprites that were created in this call. Completed stages and
			// the non-arrow stages (3 to 6) therefore add no text or arrow to gameBoxes.
			if(tutorialText.trnMain != null)
			{
				// Registering the text in gameBoxes puts it in the same list as the boxes, so
				// list-wide handling reaches it too. Its bDestructable was set false just above.
				gameBoxes.Add(tutorialText);
			}
		}
		
		//add to sprite list
		if(tutorialTextBig != null)
		{
			if(tutorialTextBig.trnMain != null)
			{
				// Same rule for the large text: it is added only if it was created.
				gameBoxes.Add(tutorialTextBig);
			}
		}
		
		//add to sprite list
		if(tutorialArrow != null)
		{
			if(tutorialArrow.trnMain != null)
			{
				// The arrow is only created in the practice layouts of stages 1, 2 and 7, so it is
				// only added to gameBoxes there.
				gameBoxes.Add(tutorialArrow);
			}
		}
					
	}
}
