/*
 * Runs the end-of-level score tally and the timed behaviour of moving platforms, swinging ropes
 * and screen flashes, all as Unity coroutines on the Main partial class. DrawScore builds
 * bitmap-font number displays and drives them through CountUpAnimation and CountUpAnimationString.
 * Each phase is paced by the shared scoreCountTimer, which every finished count increments, and by
 * the countingUpScore flag, which halts counting when false. The device flags isIphone, isIphone4
 * and isIpad each select their own coordinates. The mover coroutines poll every 0.05 s, react to
 * shared click flags and levelEnded, and add or remove their sprites in gameBoxes.
 */
using UnityEngine;
using System.Collections;

public partial class Main : MonoBehaviour
{
	/// <summary>
	/// Draws the level number, par and total gem count at once, then runs three tally phases. First
	/// the moves count while the score rises to parBonus, then the collected gems count while it
	/// rises by the gem bonuses, then the seconds count while it rises to finalScore, followed by
	/// the minutes. fScore is converted to scoreToDraw, but the tallies take their targets from the
	/// bonus fields instead.
	/// </summary>
	public IEnumerator DrawScore(float fScore, int iMoves, int iPar, float fTime, int iGemsCollected, int iGems)
	{
		scoreToDraw = fScore.ToString();
		movesToDraw = iMoves.ToString();
		parMovesToDraw = iPar.ToString();
		gemsToDraw = iGems.ToString();
		gemsCollectedToDraw = iGemsCollected.ToString();
		// Splits fTime into minutes (timeToDraw2) and seconds (timeToDraw1). For example, 125.4
		// gives minutes floor(2.09) = 2 and seconds round(125.4 - 120) = 5, while 42.3 takes this
		// branch and gives 42 seconds and 0 minutes.
		if (fTime <= 59)
		{
			timeToDraw1 = Mathf.RoundToInt(fTime).ToString();
			timeToDraw2 = "0";
		}
		else
		{
			timeToDraw2 = Mathf.Floor(fTime / 60).ToString();
			timeToDraw1 = Mathf.RoundToInt(fTime - (60 * Mathf.Floor(fTime / 60))).ToString();
		}
		// Pads single-digit seconds with a leading zero, so 5 becomes "05"; the check recomputes
		// the seconds rather than reading timeToDraw1.
		if (Mathf.RoundToInt(fTime - (60 * Mathf.Floor(fTime / 60))) <= 9)
		{
			timeToDraw1 = "0" + timeToDraw1;
		}
		
		// Single-digit levels shift the centred level number right by 6 * gameScale; otherwise
		// drawScoreOffset keeps whatever value it already holds.
		if (level <= 9)
		{
			drawScoreOffset = 6 * gameScale;
		}
		
		//level number
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		bf.textJustify = TextJustify.center;	
		bf.ScaleXY(0.6f, 0.6f);
		// The three device flags are checked independently, so each flag that is true draws at its
		// own coordinates; the same pattern repeats through the rest of the file.
		if (isIphone == true)
		{
			bf.DisplayNumber(level.ToString(), 95 + drawScoreOffset, 36);
		}	
		if (isIphone4 == true)
		{
			bf.DisplayNumber(level.ToString(), 190 + drawScoreOffset, 72);
		}	
		if (isIpad == true)
		{
			bf.DisplayNumber(level.ToString(), 222 + drawScoreOffset, 136);
		}	
		bf.Show();
		// Each display is kept in uiNumbers so it can still be reached after this coroutine has
		// moved on.
		uiNumbers.Add(bf);
		
		//par
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		bf.ScaleXY(0.7f, 0.7f);
		if (isIphone == true)
		{
			bf.DisplayNumber(parMovesToDraw, 160, 175);
		}
		if (isIphone4 == true)
		{
			bf.DisplayNumber(parMovesToDraw, 320, 350);
		}
		if (isIpad == true)
		{
			bf.DisplayNumber(parMovesToDraw, 352, 414);
		}
		bf.Show();
		uiNumbers.Add(bf);

		//gems
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		bf.ScaleXY(0.7f, 0.7f);
		if (isIphone == true)
		{
			bf.DisplayNumber(gemsToDraw, 255, 175);
		}
		if (isIphone4 == true)
		{
			bf.DisplayNumber(gemsToDraw, 510, 350);
		}
		if (isIpad == true)
		{
			bf.DisplayNumber(gemsToDraw, 542, 414);
		}
		bf.Show();
		uiNumbers.Add(bf);
		
		//moves
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		bf.textJustify = TextJustify.right;
		uiNumbers.Add(bf);
		bf.ScaleXY(0.7f, 0.7f);
		// The flag is raised and the counter zeroed before the first tally, because both count-up
		// routines read the flag and bump the counter when they finish.
		countingUpScore = true;
		scoreCountTimer = 0;
		if (isIphone == true)
		{
			// The moves count runs alongside the score count rather than being awaited. Its
			// interval spreads iMoves steps over about the time the score takes to reach parBonus
			// in steps of 235 at 0.01 s each. With parBonus 2350 and 5 moves, the score takes
			// about 10 steps and the moves interval is 2350 / 235 * 0.01 / 5 = 0.02 s.
			StartCoroutine(CountUpAnimation(0, iMoves, bf, 107, 175, 1, parBonus / 235 * 0.01f / iMoves));
		}
		if (isIphone4 == true)
		{
			StartCoroutine(CountUpAnimation(0, iMoves, bf, 214, 350, 1, parBonus / 235 * 0.01f / iMoves));
		}
		if (isIpad == true)
		{
			StartCoroutine(CountUpAnimation(0, iMoves, bf, 246, 414, 1, parBonus / 235 * 0.01f / iMoves));
		}
		bf.Show();
		
		scoreBitmapFont1 = new BitmapFont();
		scoreBitmapFont1.Init(this);
		scoreBitmapFont1.textJustify = TextJustify.right;
		scoreBitmapFont1.CreateNumberFont(6);
		uiNumbers.Add(scoreBitmapFont1);
		if (isIphone == true)
		{
			// Waits for the score to count from 0 to parBonus; stepping by 235 skips exact values,
			// so the last frame shows the rounded target.
			yield return StartCoroutine(CountUpAnimation(0, parBonus, scoreBitmapFont1, 185, 230, 235, 0.01f));
		}
		if (isIphone4 == true)
		{
			yield return StartCoroutine(CountUpAnimation(0, parBonus, scoreBitmapFont1, 370, 460, 235, 0.01f));
		}
		if (isIpad == true)
		{
			yield return StartCoroutine(CountUpAnimation(0, parBonus, scoreBitmapFont1, 402, 524, 235, 0.01f));
		}
		scoreBitmapFont1.Show();
		// Blocks until two count-ups have finished, the moves and the score, each having added one
		// to scoreCountTimer. When countingUpScore is false the wait ends at once and the
		// half-second pause is skipped.
		while ((scoreCountTimer != 2) && (countingUpScore == true))
		{
			yield return new WaitForEndOfFrame();
		}
		// Reset before the next phase so its two completions are counted from zero again.
		scoreCountTimer = 0;
		if (countingUpScore == true)
		{
			yield return new WaitForSeconds(0.5f);
		}

		//gems
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		uiNumbers.Add(bf);
		bf.ScaleXY(0.7f, 0.7f);
		if (isIphone == true)
		{
			// Paced like the moves count, but dividing by iGemsCollected + 1 keeps the divisor
			// above zero when no gems were collected.
			StartCoroutine(CountUpAnimation(0, iGemsCollected, bf, 210, 175, 1, gemsBonus / 235 * 0.01f / (iGemsCollected + 1)));
		}
		if (isIphone4 == true)
		{
			StartCoroutine(CountUpAnimation(0, iGemsCollected, bf, 420, 350, 1, gemsBonus / 235 * 0.01f / (iGemsCollected + 1)));
		}
		if (isIpad == true)
		{
			StartCoroutine(CountUpAnimation(0, iGemsCollected, bf, 452, 414, 1, gemsBonus / 235 * 0.01f / (iGemsCollected + 1)));
		}
		bf.Show();

		if (isIphone == true)
		{
			// Continues the score from parBonus, adding gemsBonus for each collected gem plus
			// parAndGemsBonus.
			yield return StartCoroutine(CountUpAnimation(parBonus, parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, scoreBitmapFont1, 185, 230, 235, 0.01f));
		}
		if (isIphone4 == true)
		{
			yield return StartCoroutine(CountUpAnimation(parBonus, parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, scoreBitmapFont1, 370, 460, 235, 0.01f));
		}
		if (isIpad == true)
		{
			yield return StartCoroutine(CountUpAnimation(parBonus, parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, scoreBitmapFont1, 402, 524, 235, 0.01f));
		}

		while ((scoreCountTimer != 2) && (countingUpScore == true))
		{
			yield return new WaitForEndOfFrame();
		}
		scoreCountTimer = 0;
		if (countingUpScore == true)
		{
			yield return new WaitForSeconds(0.5f);
		}

		//Time
		bf = new BitmapFont();
		bf.Init(this);
		bf.CreateNumberFont(2);
		uiNumbers.Add(bf);
		bf.ScaleXY(0.7f, 0.7f);
		if (isIphone == true)
		{
			// Counts the seconds through CountUpAnimationString so the final frame shows the
			// padded timeToDraw1, such as "05", while the in-between frames show plain numbers.
			StartCoroutine(CountUpAnimationString(0, float.Parse(timeToDraw1), timeToDraw1, bf, 330, 175, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw1) + 1)));
		}
		if (isIphone4 == true)
		{
			StartCoroutine(CountUpAnimationString(0, float.Parse(timeToDraw1), timeToDraw1, bf, 660, 350, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw1) + 1)));
		}
		if (isIpad == true)
		{
			StartCoroutine(CountUpAnimationString(0, float.Parse(timeToDraw1), timeToDraw1, bf, 692, 414, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw1) + 1)));
		}
		bf.Show();
		if (isIphone == true)
		{
			// The score's last climb ends on finalScore; unlike the earlier phases, nothing waits
			// on scoreCountTimer afterwards.
			yield return StartCoroutine(CountUpAnimation(parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, finalScore, scoreBitmapFont1, 185, 230, 235, 0.01f));
		}
		if (isIphone4 == true)
		{
			yield return StartCoroutine(CountUpAnimation(parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, finalScore, scoreBitmapFont1, 370, 460, 235, 0.01f));
		}
		if (isIpad == true)
		{
			yield return StartCoroutine(CountUpAnimation(parBonus + gemsBonus * iGemsCollected + parAndGemsBonus, finalScore, scoreBitmapFont1, 402, 524, 235, 0.01f));
		}
		// Both branches of the time split assign timeToDraw2, and the minutes count starts only
		// after the score climb above has finished.
		if (timeToDraw2 != null)
		{
			bf = new BitmapFont();
			bf.Init(this);
			bf.CreateNumberFont(1);
			uiNumbers.Add(bf);
			bf.ScaleXY(0.7f, 0.7f);
			if (isIphone == true)
			{
				yield return StartCoroutine(CountUpAnimation(0, float.Parse(timeToDraw2), bf, 310, 175, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw2) + 1)));
			}
			if (isIphone4 == true)
			{
				yield return StartCoroutine(CountUpAnimation(0, float.Parse(timeToDraw2), bf, 620, 350, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw2) + 1)));
			}
			if (isIpad == true)
			{
				yield return StartCoroutine(CountUpAnimation(0, float.Parse(timeToDraw2), bf, 652, 414, 1, timeBonus / 235 * 0.01f / (float.Parse(timeToDraw2) + 1)));
			}
			bf.Show();
		}
	}

	/// <summary>
	/// Wrapper whose final displayed text is finishnum rounded to an integer.
	/// </summary>
	IEnumerator CountUpAnimation(float startnum, float finishnum, BitmapFont bitmapFont, float x, float y, int speed, float interval)
	{
		yield return StartCoroutine(CountUpAnimationString(startnum, finishnum, Mathf.RoundToInt(finishnum).ToString(), bitmapFont, x, y, speed, interval));
	}

	/// <summary>
	/// Shows startnum, then every speed-th value up to finishnum, waiting interval seconds before
	/// each, and finally shows finalOutput. From 0 to 500 at speed 235 it shows 0, 235 and 470,
	/// then "500". scoreCountTimer is incremented once on every exit path, which is what
	/// DrawScore's waiting loops count.
	/// </summary>
	IEnumerator CountUpAnimationString(float startnum, float finishnum, string finalOutput, BitmapFont bitmapFont, float x, float y, int speed, float interval)
	{
		// With counting switched off nothing is drawn, but the completion is still counted so
		// DrawScore does not stall.
		if (countingUpScore == false)
		{
			scoreCountTimer++;
			yield break;
		}

		// Both ends are rounded first, so fractional inputs count over whole numbers.
		float startNum = Mathf.RoundToInt(startnum);
		float finishNum = Mathf.RoundToInt(finishnum);

		for (float i = startNum; i <= finishNum; i += speed)
		{
			yield return new WaitForSeconds(interval);
			// Checked after each wait, so a count stops within one interval of the flag being
			// cleared.
			if (countingUpScore == false)
			{
				break;
			}
			bitmapFont.DisplayNumber(i.ToString(), x, y);
		}
		// Only a count that was not stopped shows its final text.
		if (countingUpScore == true)
		{
			bitmapFont.DisplayNumber(finalOutput, x, y);
		}
		scoreCountTimer++;
	}

	/// <summary>
	/// Spawns one physics-driven platform and then, every 0.05 s, pushes it back and forth along x
	/// (when Horiz) or y around its start until the level ends or the platform is clicked.
	/// </summary>
	IEnumerator CreateMovingPlatform(typeOfBox MovingPlatform, GameObject MovingPlatformPrefab, int MovingPlatformX, int MovingPlatformY, int OscillateDistance, int MovingSpeed, bool Horiz)
	{
		// creatingMovingPlatform serialises setup: a second call waits frame by frame until the
		// first has built its platform and cleared the flag below.
		while (creatingMovingPlatform == true)
		{
			yield return new WaitForEndOfFrame();
		}
		creatingMovingPlatform = true;
		
		containsMovingPlat = true;
		
		SpriteObject movingPlatform = CreateBox("Moving Platform", MovingPlatformPrefab, MovingPlatform, MovingPlatformX, MovingPlatformY, SpriteObject.Directions.None);
		// Makes a heavy, high-drag, gravity-free body with frozen rotation, so it moves only under
		// the pushes below and collisions, without spinning.
		movingPlatform.trnMain.rigidbody.mass = 100;
		movingPlatform.trnMain.rigidbody.drag = 10;
		movingPlatform.bMovingPlatform = true;
		movingPlatform.trnMain.rigidbody.isKinematic = false;
		movingPlatform.trnMain.rigidbody.useGravity = false;
		movingPlatform.trnMain.rigidbody.constantForce.force = new Vector3(0, 0, 0);
		movingPlatform.trnMain.rigidbody.freezeRotation = true;
		// Only platforms that are neither destructable, disintegratable nor flingable are added to
		// gameBoxes here, and only those are destroyed by this coroutine when the level ends.
		if ((movingPlatform.bDestructable == false) && (movingPlatform.bDisintegratable == false) && (movingPlatform.bFlingable == false))
		{
			gameBoxes.Add(movingPlatform);
		}
		// Level units are scaled by gameScale, and the iPad adds a 32, 64 offset as the rope code
		// does. For example, X 100, distance 20 and gameScale 2 give a range of 160 to 240 around
		// 200.
		int movingPlatformX = MovingPlatformX * gameScale;
		int movingPlatformY = MovingPlatformY * gameScale;
		int oscillateDistance = OscillateDistance * gameScale;
		int movingSpeed = MovingSpeed * gameScale;
		if (isIpad == true)
		{
			movingPlatformX += 32;
			movingPlatformY += 64;
		}
		// Motion starts in the positive direction; in vertical mode movingLeft means down and
		// movingRight means up.
		bool movingLeft = false;
		bool movingRight = true;
		creatingMovingPlatform = false;
		// 1 / 0f is positive infinity, so the loop ends only through a break or yield break.
		for (int cmpi = 0; cmpi < 1 / 0f; cmpi++)
		{
			yield return new WaitForSeconds(0.05f);
			if (levelEnded == true)
			{
				if ((movingPlatform.bDestructable == false) && (movingPlatform.bDisintegratable == false) && (movingPlatform.bFlingable == false))
				{
					movingPlatform.DestroySprite();
				}
				yield break;
			}
			// A clicked flingable platform leaves gameBoxes at once and is destroyed 0.8 s later.
			if ((movingPlatform.movingPlatformClicked == true) && (movingPlatform.bFlingable == true))
			{
				gameBoxes.Remove(movingPlatform);
				yield return new WaitForSeconds(0.8f);
				movingPlatform.DestroySprite();
				movingPlatform.movingPlatformClicked = false;
				yield break;
			}
			// A clicked destructable platform simply stops being driven; this coroutine does not
			// destroy it.
			if ((movingPlatform.movingPlatformClicked == true) && (movingPlatform.bDestructable == true))
			{
				break;
			}
			if ((Horiz == true) && (levelEnded == false) && (movingPlatform.trnMain != null))
			{
				// Direction flips only once the position is beyond the origin plus or minus
				// oscillateDistance; between those bounds the previous direction holds and each
				// tick applies 10000 * movingSpeed.
				if (movingPlatform.trnMain.position.x > (movingPlatformX + oscillateDistance))
				{
					movingLeft = true;
					movingRight = false;
				}
				if (movingPlatform.trnMain.position.x < (movingPlatformX - oscillateDistance))
				{
					movingLeft = false;
					movingRight = true;
				}
				if (movingLeft == true)
				{
					movingPlatform.trnMain.rigidbody.AddForce(new Vector3(-10000 * movingSpeed, 0, 0));
				}
				if (movingRight == true)
				{
					movingPlatform.trnMain.rigidbody.AddForce(new Vector3(10000 * movingSpeed, 0, 0));
				}
			}
			else if ((Horiz == false) && (levelEnded == false))
			{
				if (movingPlatform.trnMain.position.y > (movingPlatformY + oscillateDistance))
				{
					movingLeft = true;
					movingRight = false;
				}
				if (movingPlatform.trnMain.position.y < (movingPlatformY - oscillateDistance))
				{
					movingLeft = false;
					movingRight = true;
				}
				if (movingLeft == true)
				{
					movingPlatform.trnMain.rigidbody.AddForce(new Vector3(0, -10000 * movingSpeed, 0));
				}
				if (movingRight == true)
				{
					movingPlatform.trnMain.rigidbody.AddForce(new Vector3(0, 10000 * movingSpeed, 0));
				}
			}
		}
	}

	/// <summary>
	/// Builds a five-link chain with a box or ball hanging 93 units below the anchor. It swings the
	/// chain every 0.05 s until it is clicked or the level ends, then drops the box with a sideways
	/// push and fades the chain out.
	/// </summary>
	IEnumerator CreateSwingingRope(typeOfBox SwingingBox, int SwingingBoxX, int SwingingBoxY, int length, float velocity)
	{
		swingingRopeClickedToWin = false;
		swingingRopeClicked = false;
		// Starts the swing at the left extreme; the direction comes from the swingLeft and
		// swingRight fields, which are not reset here.
		swingingNumber = -9;
		
		// Links are spaced 18 units apart, from 5 above the anchor down to 67 below it. The first
		// four use the chain prefab (HD on iPhone 4 and iPad) and the last uses emptyObjectPrefab.
		SpriteObject chainLink0 = new SpriteObject();
		chainLink0.Init(this, smGameObjects);
		if (isIphone4 == true)
		{
			chainLink0.CreateSprite("ChainLink0", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY + 5) * gameScale, 1, SpriteObject.Directions.None);
		}
		if (isIpad == true)
		{
			chainLink0.CreateSprite("ChainLink0", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale + 32, (SwingingBoxY + 5) * gameScale + 64, 1, SpriteObject.Directions.None);
		}		
		if (isIphone == true)
		{
			chainLink0.CreateSprite("ChainLink0", chainPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY + 5) * gameScale, 1, SpriteObject.Directions.None);
		}
		chainLink0.boxType = typeOfBox.eChainLink;
		SpriteObject chainLink1 = new SpriteObject();
		chainLink1.Init(this, smGameObjects);
		if (isIphone4 == true)
		{
			chainLink1.CreateSprite("ChainLink1", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 13) * gameScale, 2, SpriteObject.Directions.None);
		}
		if (isIpad == true)
		{
			chainLink1.CreateSprite("ChainLink1", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale + 32, (SwingingBoxY - 13) * gameScale + 64, 2, SpriteObject.Directions.None);
		}
		if (isIphone == true)
		{
			chainLink1.CreateSprite("ChainLink1", chainPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 13) * gameScale, 2, SpriteObject.Directions.None);
		}
		chainLink1.boxType = typeOfBox.eChainLink;
		SpriteObject chainLink2 = new SpriteObject();
		chainLink2.Init(this, smGameObjects);
		if (isIphone4 == true)
		{
			chainLink2.CreateSprite("ChainLink2", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 31) * gameScale, 3, SpriteObject.Directions.None);
		}
		if (isIpad == true)
		{
			chainLink2.CreateSprite("ChainLink2", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale + 32, (SwingingBoxY - 31) * gameScale+64, 3, SpriteObject.Directions.None);
		}
		if (isIphone == true)
		{
			chainLink2.CreateSprite("ChainLink2", chainPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 31) * gameScale, 3, SpriteObject.Directions.None);
		}
		chainLink2.boxType = typeOfBox.eChainLink;
		SpriteObject chainLink3 = new SpriteObject();
		chainLink3.Init(this, smGameObjects);
		if (isIphone4 == true)
		{
			chainLink3.CreateSprite("ChainLink3", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 49) * gameScale, 4, SpriteObject.Directions.None);
		}
		if (isIpad == true)
		{
			chainLink3.CreateSprite("ChainLink3", chainPrefabHD, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale + 32, (SwingingBoxY - 49) * gameScale + 64, 4, SpriteObject.Directions.None);
		}
		if (isIphone == true)
		{
			chainLink3.CreateSprite("ChainLink3", chainPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 49) * gameScale, 4, SpriteObject.Directions.None);
		}
		chainLink3.boxType = typeOfBox.eChainLink;
		SpriteObject chainLink4 = new SpriteObject();
		chainLink4.Init(this, smGameObjects);
		if (isIphone4 == true)
		{
			chainLink4.CreateSprite("chainLink4", emptyObjectPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 67) * gameScale, 5, SpriteObject.Directions.None);
		}
		if (isIpad == true)
		{
			chainLink4.CreateSprite("chainLink4", emptyObjectPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale + 32, (SwingingBoxY - 67) * gameScale + 64, 5, SpriteObject.Directions.None);
		}
		if (isIphone == true)
		{
			chainLink4.CreateSprite("chainLink4", emptyObjectPrefab, 26 * gameScale, 32 * gameScale, 4 * gameScale, 324 * gameScale, SwingingBoxX * gameScale, (SwingingBoxY - 67) * gameScale, 5, SpriteObject.Directions.None);
		}
		chainLink4.boxType = typeOfBox.eChainLink;
		// The three ball types use the ball prefab; every other type uses the box prefab.
		if ((SwingingBox == typeOfBox.eGreenBall) || (SwingingBox == typeOfBox.eBlueBall) || (SwingingBox == typeOfBox.eRedBall))
		{
			swingingBox = CreateBox("Swinging Box", greenBallPrefab, SwingingBox, SwingingBoxX, SwingingBoxY - 93, SpriteObject.Directions.None);
		}
		else
		{
			swingingBox = CreateBox("Swinging Box", greenBoxPrefab, SwingingBox, SwingingBoxX, SwingingBoxY - 93, SpriteObject.Directions.None);
		}
		gameBoxes.Add(chainLink0);
		gameBoxes.Add(chainLink1);
		gameBoxes.Add(chainLink2);
		gameBoxes.Add(chainLink3);
		gameBoxes.Add(chainLink4);
		chainLink0.bChain = true;
		chainLink1.bChain = true;
		chainLink2.bChain = true;
		chainLink3.bChain = true;
		chainLink4.bChain = true;
		swingingBox.bFlingable = false;
		swingingBox.bChain = true;
		// Draw layer 6 takes effect once smGameObjects re-sorts its drawing order.
		swingingBox.sprMain.drawLayer = 6;
		smGameObjects.SortDrawingOrder();

		// Starting heights are recorded so each tick can pull every piece back toward its original
		// y.
		float boxCorrection = swingingBox.trnMain.position.y;
		float chainLink0Correction = chainLink0.trnMain.position.y;
		float chainLink1Correction = chainLink1.trnMain.position.y;
		float chainLink2Correction = chainLink2.trnMain.position.y;
		float chainLink3Correction = chainLink3.trnMain.position.y;
		float chainLink4Correction = chainLink4.trnMain.position.y;

		for (csri = 0; csri < 1 / 0f; csri++)
		{
			if (levelEnded == true)
			{
				yield break;
			}
		
			yield return new WaitForSeconds(0.05f);
			if ((levelEnded == false) && (bLevelLoaded == true))
			{
				// swingingNumber bounces between -10 and 10: at 10 it turns left, at -10 right.
				// Translate and Rotate add to the previous pose, so position and angle are running
				// sums of swingingNumber divided per piece.
				if (swingingNumber > 9)
				{
					swingLeft = true;
					swingRight = false;
				}
				if (swingingNumber < -9)
				{
					swingLeft = false;
					swingRight = true;
				}
				if (swingRight == true)
				{
					swingingNumber += 1;
				}
				if (swingLeft == true)
				{
					swingingNumber -= 1;
				}
				// Smaller divisors lower down the chain make the box move and turn more than the
				// links near the anchor. At swingingNumber 7 the box shifts 2 units and turns 7 /
				// 6 degrees, while chainLink0 shifts 0.5. The HD branch halves every divisor,
				// doubling each step.
				if (isIphone == true)
				{
					swingingBox.trnMain.Translate(swingingNumber / 3.5f, boxCorrection - swingingBox.trnMain.position.y, 0);
					chainLink0.trnMain.Translate(swingingNumber / 14f, chainLink0Correction - chainLink0.trnMain.position.y, 0);
					chainLink1.trnMain.Translate(swingingNumber / 12f, chainLink1Correction - chainLink1.trnMain.position.y, 0);
					chainLink2.trnMain.Translate(swingingNumber / 8.3f, chainLink2Correction - chainLink2.trnMain.position.y, 0);
					chainLink3.trnMain.Translate(swingingNumber / 6.5f, chainLink3Correction - chainLink3.trnMain.position.y, 0);
					chainLink4.trnMain.Translate(swingingNumber / 5f, chainLink4Correction - chainLink4.trnMain.position.y, 0);
					swingingBox.trnMain.Rotate(0, 0, swingingNumber / 6f);
					chainLink0.trnMain.Rotate(0, 0, swingingNumber / 16f);
					chainLink1.trnMain.Rotate(0, 0, swingingNumber / 14f);
					chainLink2.trnMain.Rotate(0, 0, swingingNumber / 12f);
					chainLink3.trnMain.Rotate(0, 0, swingingNumber / 10f);
					chainLink4.trnMain.Rotate(0, 0, swingingNumber / 8f);
				}
				if ((isIphone4 == true) || (isIpad == true))
				{
					swingingBox.trnMain.Translate(swingingNumber / 1.75f, boxCorrection - swingingBox.trnMain.position.y, 0);
					chainLink0.trnMain.Translate(swingingNumber / 7f, chainLink0Correction - chainLink0.trnMain.position.y, 0);
					chainLink1.trnMain.Translate(swingingNumber / 6f, chainLink1Correction - chainLink1.trnMain.position.y, 0);
					chainLink2.trnMain.Translate(swingingNumber / 4.15f, chainLink2Correction - chainLink2.trnMain.position.y, 0);
					chainLink3.trnMain.Translate(swingingNumber / 3.25f, chainLink3Correction - chainLink3.trnMain.position.y, 0);
					chainLink4.trnMain.Translate(swingingNumber / 2.5f, chainLink4Correction - chainLink4.trnMain.position.y, 0);
					swingingBox.trnMain.Rotate(0, 0, swingingNumber / 3f);
					chainLink0.trnMain.Rotate(0, 0, swingingNumber / 8f);
					chainLink1.trnMain.Rotate(0, 0, swingingNumber / 7f);
					chainLink2.trnMain.Rotate(0, 0, swingingNumber / 6f);
					chainLink3.trnMain.Rotate(0, 0, swingingNumber / 5f);
					chainLink4.trnMain.Rotate(0, 0, swingingNumber / 4f);
				}		
			}
			// The click is checked after the move, so the box is released from its latest pose.
			if (swingingRopeClicked == true)
			{
				break;
			}
		}
		// The box becomes a dynamic body with a downward constant force of velocity * gameScale
		// and a sideways push of 275 per unit of offset from the anchor. A box 10 units right of
		// the anchor gets a force of 2750 to the right; the iPad subtracts its 32 offset first.
		if (swingingRopeClicked == true)
		{
			swingingRopeClickedToWin = true;
			swingingBox.trnMain.rigidbody.isKinematic = false;
			swingingBox.direction = SpriteObject.Directions.Down;
			swingingBox.trnMain.rigidbody.constantForce.force = Vector3.down * (velocity * gameScale);
			if ((isIphone == true) || (isIphone4 == true))
			{
				swingingBox.trnMain.rigidbody.AddForce(new Vector3((swingingBox.trnMain.position.x - (SwingingBoxX * gameScale)) * 275, 0, 0));
			}
			if (isIpad == true)
			{
				swingingBox.trnMain.rigidbody.AddForce(new Vector3((swingingBox.trnMain.position.x - (SwingingBoxX * gameScale) - 32) * 275, 0, 0));
			}
			swingingRopeClickedToWin = true;
			// Links leave gameBoxes as soon as the box drops, before they fade.
			gameBoxes.Remove(chainLink0);
			gameBoxes.Remove(chainLink1);
			gameBoxes.Remove(chainLink2);
			gameBoxes.Remove(chainLink3);
			gameBoxes.Remove(chainLink4);
		}
		// Reached only after a click, since a level ending in the swing loop exits earlier. Over
		// 21 steps of 0.1 s the links get alpha amounts from -0.05 to 0.95 and are then destroyed.
		// The dropped box is kept unless the level ends during the fade.
		for (csri3 = 0; csri3 <= 20; csri3++)
		{
			yield return new WaitForSeconds(0.1f);
			if (levelEnded == false)
			{
				chainLink0.RemoveAlpha((float)csri3 / 20 - 0.05f, false);
				chainLink1.RemoveAlpha((float)csri3 / 20 - 0.05f, false);
				chainLink2.RemoveAlpha((float)csri3 / 20 - 0.05f, false);
				chainLink3.RemoveAlpha((float)csri3 / 20 - 0.05f, false);	
				chainLink4.RemoveAlpha((float)csri3 / 20 - 0.05f, false);
			}
			if (levelEnded == true)
			{
				gameBoxes.Remove(swingingBox);
				swingingBox.DestroySprite();
				chainLink0.DestroySprite();
				chainLink1.DestroySprite();
				chainLink2.DestroySprite();
				chainLink3.DestroySprite();
				chainLink4.DestroySprite();
				yield break;
			}
		}
		chainLink0.DestroySprite();
		chainLink1.DestroySprite();
		chainLink2.DestroySprite();
		chainLink3.DestroySprite();	
		chainLink4.DestroySprite();
	}

	/// <summary>
	/// Shows a flash sprite on smIconMap, fades it in nine 0.03 s steps and destroys it after about
	/// 0.3 s in total.
	/// </summary>
	IEnumerator CreateFlash(int flashColor)
	{
		iColor = flashColor;
		SpriteObject flashSprite = new SpriteObject();
		flashSprite.Init(this, smIconMap);
		
		// flashColor 1 and 2 pass different values in the third and fourth CreateSprite arguments;
		// iPad and iPhone 4 share one position.
		switch (iColor)
		{
			case 1:
				if (isIphone == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 210, 450, 240, 160, 100, SpriteObject.Directions.None);
				}
				if (isIpad == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 210, 450, 512, 384, 100, SpriteObject.Directions.None);
				}
				if (isIphone4 == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 210, 450, 512, 384, 100, SpriteObject.Directions.None);
				}
				break;
			case 2:
				if (isIphone == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 93, 304, 240, 160, 100, SpriteObject.Directions.None);
				}
				if (isIpad == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 93, 306, 512, 384, 100, SpriteObject.Directions.None);
				}		
				if (isIphone4 == true)
				{
					flashSprite.CreateSprite("flash", emptyObjectPrefab, 1, 1, 93, 306, 512, 384, 100, SpriteObject.Directions.None);
				}
				break;
		}
		smIconMap.SortDrawingOrder();
		if (isIphone == true)
		{
			flashSprite.SetSize(500);
		}
		if (isIpad == true)
		{
			flashSprite.SetSize(1024);
		}		
		if (isIphone4 == true)
		{
			flashSprite.SetSize(1024);
		}
		// Each RemoveAlpha call passes a larger amount, from 0.1 to 0.9, one step per wait.
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.1f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.2f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.3f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.4f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.5f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.6f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.7f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.8f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.RemoveAlpha(0.9f, false);
		yield return new WaitForSeconds(0.03f);
		flashSprite.DestroySprite();
		flashSprite = null;
	}
}
