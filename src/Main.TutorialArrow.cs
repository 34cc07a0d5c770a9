/*
 * Runs as a coroutine that places a tutorial arrow near a target, bobs it there and hides it once
 * the player does the expected action. It branches on showHint and then on tutLevel. The level_38
 * path walks the arrow across up to three sprites in turn. The ShowHint.none paths first wait
 * showDelay seconds before showing the arrow. Each loop ends only when shared Main state such as
 * bFlung, bRemove, redsLeft, bGemReleased or soGemReleased changes, or when the arrow is
 * destroyed, so other code must update those fields.
 */
using UnityEngine;
using System.Collections;

public partial class Main:MonoBehaviour
{
	IEnumerator TutorialArrowBounce ()
	{		
		// The bounce is relative to the arrow's position when the coroutine starts, unless a
		// branch later moves the arrow and re-anchors bounceOrigin.
		Vector3 bounceOrigin = tutorialArrow.trnMain.position; 
		float startedAt = Time.time;
		float bounceSize = 20f;
		float bounceSpeed = 50f;
		// Only the ShowHint.none branches use this, measuring time elapsed since startedAt.
		float showDelay = 3f;
		if (showHint == ShowHint.level_11) {
			if (isIphone) {
				bounceSize /= 2f;
				bounceSpeed /= 2f;
			}
			// Every loop re-checks the arrow and its transform on each tick, so destroying the
			// arrow elsewhere ends the coroutine quietly instead of throwing.
			while (tutorialArrow != null && tutorialArrow.trnMain != null && !soTutorialSprite1.bFlung) {
				// Both axes use the same PingPong value, so the arrow bobs diagonally between 0
				// and bounceSize units from bounceOrigin. With bounceSize 20 and bounceSpeed 50,
				// each leg takes 20/50 = 0.4 s.
				// Halving both on iPhone gives 10 and 25, so the amplitude halves but the timing
				// stays the same.
				tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
				yield return new WaitForSeconds (0.03f);
			}
			// Hiding and setting bRemove happen only if the arrow still exists after the sprite is
			// flung.
			if (tutorialArrow != null && tutorialArrow.trnMain != null) {
					tutorialArrow.Hide ();
					tutorialArrow.bRemove = true;
			}
		} else if (showHint == ShowHint.level_38) {
			if (isIphone) {
				bounceSize /= 2f;
				bounceSpeed /= 2f;
			}
			if (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite1 != null && !soTutorialSprite1.bFlung) {
				// The arrow is placed up and right of the sprite, then bounceOrigin moves to that
				// spot. For example, a sprite at (200,100) on a non-iPhone puts the arrow at
				// (315,140), and it bobs up to (335,160).
				bounceOrigin = soTutorialSprite1.trnMain.position;
				if (isIphone) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 57f, bounceOrigin.y + 20f, tutorialArrow.trnMain.position.z);
				} else {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 115f, bounceOrigin.y + 40f, tutorialArrow.trnMain.position.z);
				}
				bounceOrigin = tutorialArrow.trnMain.position;
			}
			while (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite1 != null && !soTutorialSprite1.bFlung) {
				tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
				yield return new WaitForSeconds (0.03f);
			}
			// A sprite that was already flung is skipped, so the arrow moves straight on to the
			// next one.
			if (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite2 != null && !soTutorialSprite2.bFlung) {
				bounceOrigin = soTutorialSprite2.trnMain.position;
				if (isIphone) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 57f, bounceOrigin.y + 20f, tutorialArrow.trnMain.position.z);
				} else {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 115f, bounceOrigin.y + 40f, tutorialArrow.trnMain.position.z);
				}
				bounceOrigin = tutorialArrow.trnMain.position;
			}
			while (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite2 != null && !soTutorialSprite2.bFlung) {
				tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
				yield return new WaitForSeconds (0.03f);
			}
			if (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite3 != null && !soTutorialSprite3.bFlung) {
				bounceOrigin = soTutorialSprite3.trnMain.position;
				if (isIphone) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 57f, bounceOrigin.y + 20f, tutorialArrow.trnMain.position.z);
				} else {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 115f, bounceOrigin.y + 40f, tutorialArrow.trnMain.position.z);
				}
				bounceOrigin = tutorialArrow.trnMain.position;
			}
			while (tutorialArrow != null && tutorialArrow.trnMain != null && soTutorialSprite3 != null && !soTutorialSprite3.bFlung) {
				tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
				yield return new WaitForSeconds (0.03f);
			}
			// This is reached after all three sprite stages, whether each one was waited on or
			// skipped.
			if (tutorialArrow != null && tutorialArrow.trnMain != null) {
					tutorialArrow.Hide ();
					tutorialArrow.bRemove = true;
			}
		} else if (showHint == ShowHint.none) {
			if (tutLevel == 1) {
				// Polling every 0.2 s means Show fires at the first check past 3 s, so somewhere
				// between 3.0 and 3.2 s after the start.
				while (tutorialArrow != null && tutorialArrow.trnMain != null) {
					yield return new WaitForSeconds (0.2f);
					if (Time.time - startedAt > showDelay) {
							if (tutorialArrow != null && tutorialArrow.trnMain != null) {
									tutorialArrow.Show ();
							}
							break;
					}
				}
				if (isIphone) {
						bounceSize /= 2f;
						bounceSpeed /= 2f;
				}
				// Level 1 waits for the sprite's bRemove rather than bFlung.
				while (tutorialArrow != null && tutorialArrow.trnMain != null && !soTutorialSprite1.bRemove) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
					yield return new WaitForSeconds (0.03f);
				}
				if (tutorialArrow != null && tutorialArrow.trnMain != null) {
						tutorialArrow.Hide ();
				}
			} else if (tutLevel == 2) {
				while (tutorialArrow != null && tutorialArrow.trnMain != null) {
					yield return new WaitForSeconds (0.2f);
					if (Time.time - startedAt > showDelay) {
							if (tutorialArrow != null && tutorialArrow.trnMain != null) {
									tutorialArrow.Show ();
							}
							break;
					}
				}
				if (isIphone) {
						bounceSize /= 2f;
						bounceSpeed /= 2f;
				}
				// The bounce lasts only while redsLeft stays at exactly 6, and any change ends it.
				while (tutorialArrow != null && tutorialArrow.trnMain != null && redsLeft == 6) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
					yield return new WaitForSeconds (0.03f);
				}
				if (tutorialArrow != null && tutorialArrow.trnMain != null) {
						tutorialArrow.Hide ();
				}
			} else if (tutLevel == 7) {
				// Releasing a gem before the delay ends this wait early, so the arrow is never
				// shown and the bounce loop is skipped.
				while (tutorialArrow != null && tutorialArrow.trnMain != null && !bGemReleased) {
					yield return new WaitForSeconds (0.2f);
					if (Time.time - startedAt > showDelay) {
							if (tutorialArrow != null && tutorialArrow.trnMain != null) {
									tutorialArrow.Show ();
							}
							break;
					}
				}
				if (isIphone) {
						bounceSize /= 2f;
						bounceSpeed /= 2f;
				}
				while (tutorialArrow != null && tutorialArrow.trnMain != null && !bGemReleased) {
					tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.y + Mathf.PingPong (Time.time * bounceSpeed, bounceSize), bounceOrigin.z);
					yield return new WaitForSeconds (0.03f);
				}
				// The gem stage runs only if the loops ended because a gem was released.
				if (tutorialArrow == null || tutorialArrow.trnMain == null || !bGemReleased)
					yield break;
				// The flag is cleared before the 0.3 s wait so a later release can be seen again.
				bGemReleased = false;
				yield return new WaitForSeconds (0.3f);
				// If the arrow or the gem is gone, no gem prompt is shown; only the first sprite's
				// rigidbody is returned to physics.
				if (tutorialArrow == null || tutorialArrow.trnMain == null || soGemReleased == null || soGemReleased.trnMain == null) {
					if (soTutorialSprite1.trnMain != null) {
							soTutorialSprite1.trnMain.rigidbody.isKinematic = false;
					}
				} else {
					// Here the arrow is placed at a larger offset from the gem, 135,50, or 67,25
					// on iPhone.
					bounceOrigin = soGemReleased.trnMain.position;
					if (isIphone) {
						tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 67f, bounceOrigin.y + 25f, tutorialArrow.trnMain.position.z);
					} else {
						tutorialArrow.trnMain.position = new Vector3 (bounceOrigin.x + 135f, bounceOrigin.y + 50f, tutorialArrow.trnMain.position.z);
					}
					bounceOrigin = tutorialArrow.trnMain.position;
					tutorialArrow.Show ();
					// With timeScale at 0, WaitForSeconds would never finish because it uses
					// scaled time, so the loop below yields frame by frame instead.
					Time.timeScale = 0f;
					bTimeMouseContinue = true;
					// The game stays frozen until the gem is destroyed or its bGem flag clears.
					while (tutorialArrow != null && tutorialArrow.trnMain != null && soGemReleased.trnMain != null && soGemReleased.bGem) {
						yield return null;
					}
					bTimeMouseContinue = false;
					if (tutorialArrow != null && tutorialArrow.trnMain != null) {
							tutorialArrow.Hide ();
					}
					// Time resumes at a scale of 1 no matter what it was before the freeze.
					Time.timeScale = 1f;
					if (soTutorialSprite1.trnMain != null) {
						soTutorialSprite1.trnMain.rigidbody.isKinematic = false;
					}
				}
			}
		}
	}
}
