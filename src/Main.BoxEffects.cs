/*
 * Runs the timed visual effects for boxes on the board, plus the cleanup passes that remove
 * flagged boxes and UI buttons, as coroutines and helpers of the shared Main partial class.
 * Effects such as fling, disintegration, gem release, explosion and wiggle take a SpriteObject and
 * either detach it from its ConfigurableJoint or overlay it, then step it every few hundredths of
 * a second with WaitForSeconds. Several loops keep their counters in class fields (aci, cei, cgi,
 * cfi) rather than locals, so those values are shared across the class. Disintegration ends by
 * setting bRemove, which BoxesCleanup later turns into list removal, counter updates and a
 * CheckEndLevel call.
 */
using UnityEngine;
using System.Collections;

public partial class Main : MonoBehaviour {
    /// <summary>
    /// Pulses the cursor's alpha for as long as the level runs. The int counter is compared with
    /// Mathf.Infinity, which always holds, so the loop ends only through the levelEnded break. Each
    /// 0.05 s step applies PingPong(Time.time, 1) - 0.5 + 0.4, a value that swings between -0.1 and
    /// 0.9. levelEnded is checked again after the wait so the cursor is not touched once the level
    /// has ended.
    /// </summary>
    private IEnumerator AnimateCursor() {
        aci = 0;
        while(aci <= Mathf.Infinity) {
            if(levelEnded) { break; }
            if(!levelEnded) {
                yield return new WaitForSeconds(0.05f);
                if(!levelEnded) {
                    cursor.RemoveAlpha((Mathf.PingPong(Time.time, 1.0f) - 0.5f) + 0.4f, false);
                }
            }
            aci++;
        }
    }
    /// <summary>
    /// Sets par from the current level using a fixed table for levels 1 to 60. For example, level
    /// 53 gives 14 and level 13 gives 1. Any other level matches no case and leaves par at its
    /// previous value.
    /// </summary>
    public void SetPars() {
        switch(level) {
            case 1: par = 4; break;
            case 2: par = 8; break;
            case 3: par = 8; break;
            case 4: par = 2; break;
            case 5: par = 2; break;
            case 6: par = 8; break;
            case 7: par = 2; break;
            case 8: par = 3; break;
            case 9: par = 3; break;
            case 10: par = 5; break;
            case 11: par = 3; break;
            case 12: par = 5; break;
            case 13: par = 1; break;
            case 14: par = 1; break;
            case 15: par = 2; break;
            case 16: par = 5; break;
            case 17: par = 4; break;
            case 18: par = 1; break;
            case 19: par = 2; break;
            case 20: par = 2; break;
            case 21: par = 1; break;
            case 22: par = 6; break;
            case 23: par = 5; break;
            case 24: par = 4; break;
            case 25: par = 7; break;
            case 26: par = 4; break;
            case 27: par = 2; break;
            case 28: par = 3; break;
            case 29: par = 1; break;
            case 30: par = 4; break;
            case 31: par = 1; break;
            case 32: par = 3; break;
            case 33: par = 3; break;
            case 34: par = 4; break;
            case 35: par = 5; break;
            case 36: par = 3; break;
            case 37: par = 3; break;
            case 38: par = 7; break;
            case 39: par = 10; break;
            case 40: par = 2; break;
            case 41: par = 1; break;
            case 42: par = 6; break;
            case 43: par = 4; break;
            case 44: par = 1; break;
            case 45: par = 5; break;
            case 46: par = 5; break;
            case 47: par = 4; break;
            case 48: par = 3; break;
            case 49: par = 3; break;
            case 50: par = 3; break;
            case 51: par = 10; break;
            case 52: par = 5; break;
            case 53: par = 14; break;
            case 54: par = 6; break;
            case 55: par = 11; break;
            case 56: par = 13; break;
            case 57: par = 5; break;
            case 58: par = 10; break;
            case 59: par = 12; break;
            case 60: par = 4; break;
        }
    }
    /// <summary>
    /// Flashes the sprite, then replaces it with eight confetti boxes. The loop runs 11 times, 0.05
    /// s apart. The colour passed to RemoveColor is the one set on the previous pass, so the
    /// sequence is 0, 0, 1, 0, 1 and so on, which gives the flicker.
    /// </summary>
    private IEnumerator CreateExplosion(SpriteObject soExplode) {
        float explosionColor = 0f;
        cei = 1;
        while(cei <= 11) {
            soExplode.RemoveColor(explosionColor);
            if(cei%2 == 0) { explosionColor = 1.0f; }
            if(cei%2 != 0) { explosionColor = 0f; }
            yield return new WaitForSeconds(0.05f);
            cei++;
        }
        // The position is read before the sprite is removed and destroyed. Casting to int
        // truncates toward zero, so 12.7 becomes 12.
        int explosionX = (int) (soExplode.trnMain.transform.position.x);
        int explosionY = (int) (soExplode.trnMain.transform.position.y);
        gameBoxes.Remove(soExplode);
        soExplode.DestroySprite();
        // Pieces go to the eight neighbouring points two units away: the four corners first, then
        // the four sides. They alternate between eExplosionPiece and eExplosionPiece2. For a box
        // at (100, 50), the first piece lands at (98, 48).
        CreateBox("explosionpiece1", confettiPrefab, typeOfBox.eExplosionPiece, explosionX-2, explosionY-2, SpriteObject.Directions.Down);
        CreateBox("explosionpiece2", confettiPrefab, typeOfBox.eExplosionPiece2, explosionX-2, explosionY+2, SpriteObject.Directions.Down);
        CreateBox("explosionpiece3", confettiPrefab, typeOfBox.eExplosionPiece, explosionX+2, explosionY-2, SpriteObject.Directions.Down);
        CreateBox("explosionpiece4", confettiPrefab, typeOfBox.eExplosionPiece2, explosionX+2, explosionY+2, SpriteObject.Directions.Down);  
        CreateBox("explosionpiece4", confettiPrefab, typeOfBox.eExplosionPiece, explosionX, explosionY+2, SpriteObject.Directions.Down);  
        CreateBox("explosionpiece4", confettiPrefab, typeOfBox.eExplosionPiece2, explosionX, explosionY-2, SpriteObject.Directions.Down);          
        CreateBox("explosionpiece4", confettiPrefab, typeOfBox.eExplosionPiece, explosionX+2, explosionY, SpriteObject.Directions.Down);  
        CreateBox("explosionpiece4", confettiPrefab, typeOfBox.eExplosionPiece2, explosionX-2, explosionY, SpriteObject.Directions.Down);          
    }
    /// <summary>
    /// Releases a gem from the host box. It spawns a gem sprite at the host, launches it as a
    /// physics body with a sparkle following it, and keeps both animated until the gem leaves the
    /// playfield or its bGem flag is cleared.
    /// </summary>
    private IEnumerator CreateGem(SpriteObject soGemHost) {
        soGemHost.bHidesGem = false;
        audioSource.PlayOneShot(gem);
        // The level's band of twenty picks the gem type: levels 1–20 give eGem1 from gem1Prefab,
        // 21–40 give eGem2 and 41–60 give eGem3, both from gems23Prefab. cgi is a class field and
        // is reused below as the loop counter.
        if(level >= 1 && level <= 20) { cgi = 1; }
        if(level >= 21 && level <= 40) { cgi = 2; }
        if(level >= 41 && level <= 60) { cgi = 3; }
        SpriteObject createdGem;
        switch(cgi) {
            case 1: createdGem = CreateBox("Gem", gem1Prefab, typeOfBox.eGem1, (int) soGemHost.trnMain.position.x, (int) soGemHost.trnMain.position.y, SpriteObject.Directions.Down); break;
            case 2: createdGem = CreateBox("Gem", gems23Prefab, typeOfBox.eGem2, (int) soGemHost.trnMain.position.x, (int) soGemHost.trnMain.position.y, SpriteObject.Directions.Down); break;
            case 3: createdGem = CreateBox("Gem", gems23Prefab, typeOfBox.eGem3, (int) soGemHost.trnMain.position.x, (int) soGemHost.trnMain.position.y, SpriteObject.Directions.Down); break;
            default: createdGem = new SpriteObject(); break;
        }
        createdGem.bGem = true;
        // Destroying the joint frees the gem to move under physics. The gem is then lifted
        // 25*gameScale, made non-kinematic and given a constant upward force of 200*gameScale with
        // drag 4.
        cgJoint = (ConfigurableJoint) createdGem.trnMain.gameObject.GetComponent(typeof(ConfigurableJoint));
        Destroy(cgJoint);
        createdGem.trnMain.transform.Translate(0, 25*gameScale, 0);
        createdGem.trnMain.rotation = new Quaternion(0, 0, 0, 0);
        createdGem.trnMain.rigidbody.isKinematic = false;          
        createdGem.trnMain.rigidbody.constantForce.force = new Vector3(0, 200*gameScale, 0);
        createdGem.trnMain.rigidbody.drag = 4;
        // The launch impulse points across x = 240: a host on the left pushes the gem right, a
        // host on the right pushes it left, each with 4000*gameScale upward.
        if(soGemHost.trnMain.transform.position.x <= 240) {
            createdGem.trnMain.rigidbody.AddForce(4000*gameScale, 4000*gameScale, 0);            
        }
        if(soGemHost.trnMain.transform.position.x >= 240) {
            createdGem.trnMain.rigidbody.AddForce(-4000*gameScale, 4000*gameScale, 0);            
        }
        // The sparkle's size and texture coordinates are chosen by device flag. It is added to
        // gameBoxes and the drawing order is re-sorted so it draws with the other game objects.
        SpriteObject sparkle = new SpriteObject();
        sparkle.Init(this, smAlphaFade);
        if(isIphone) { sparkle.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 0, 0, (int) createdGem.trnMain.position.x, (int) createdGem.trnMain.position.y, 2, SpriteObject.Directions.None); }
        if(isIphone4 || isIpad) { sparkle.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 283, 6, (int) createdGem.trnMain.position.x, (int) createdGem.trnMain.position.y, 2, SpriteObject.Directions.None); }            
        sparkle.ScaleXY(0.5f, 0.5f);
        sparkle.Rotate(45, true);
        gameBoxes.Add(sparkle);
        smGameObjects.SortDrawingOrder();
        // bGemReleased and soGemReleased publish the flying gem to the rest of Main. cgi restarts
        // at 0 as the frame counter.
        bGemReleased = true;
        soGemReleased = createdGem;
        cgi = 0;
        // As in AnimateCursor, the Infinity comparison always holds, so only the breaks end the
        // loop. Each tick spins the gem 10 degrees and the sparkle 3 degrees. It also pulses the
        // sparkle's alpha and scale between 0 and 1 and keeps the sparkle 5 units left of and
        // below the gem.
        while(cgi <= Mathf.Infinity) {
            if(createdGem == null) { break; }
            if(createdGem.trnMain == null) { break; }
            // On a single screen, the gem is removed once x reaches 580*gameScale, y reaches
            // 420*gameScale, either axis drops to -100 or below, or bGem is cleared. Gem and
            // sparkle are then taken out of gameBoxes and destroyed together.
            if(!isMultiScreenHoriz && !isMultiScreenVert) {
                if(createdGem.trnMain.position.x >= (580*gameScale) || createdGem.trnMain.position.y >= (420*gameScale) || createdGem.trnMain.position.x <= -100 || createdGem.trnMain.position.y <= -100 || !createdGem.bGem) { gameBoxes.Remove(createdGem); createdGem.DestroySprite(); gameBoxes.Remove(sparkle); sparkle.DestroySprite(); break; }
                createdGem.trnMain.Rotate(0, 0, 10f);
                sparkle.trnMain.Rotate(0, 0, 3f);
                sparkle.RemoveAlpha(Mathf.PingPong(Time.time, 1.0f), false);
                sparkle.ScaleXY(Mathf.PingPong(Time.time, 1.0f), Mathf.PingPong(Time.time, 1.0f));
                sparkle.trnMain.position = new Vector3(createdGem.trnMain.position.x-5, createdGem.trnMain.position.y-5, sparkle.trnMain.position.z);
                yield return new WaitForSeconds(0.025f);
            }
            // On a horizontal multi-screen level, x may extend two globals.screenwidth either side
            // of the gem's screenWidth/2, and y spans one screenheight above screenHeight/2, each
            // with a 300-unit margin. For example, with screenWidth 480 and screenwidth 480, x
            // must stay between -1020 and 1500.
            if(isMultiScreenHoriz) {
                if(createdGem.trnMain.position.x < (createdGem.screenWidth/2 + (globals.screenwidth*-2)-300) || createdGem.trnMain.position.x > ((createdGem.screenWidth/2)+(globals.screenwidth*2)+300) || createdGem.trnMain.position.y > ((createdGem.screenHeight/2)+globals.screenheight+300) || createdGem.trnMain.transform.position.y < ((createdGem.screenHeight/2)-300) || !createdGem.bGem) { gameBoxes.Remove(createdGem); createdGem.DestroySprite(); gameBoxes.Remove(sparkle); sparkle.DestroySprite(); break; }
                createdGem.trnMain.Rotate(0, 0, 10f);
                sparkle.trnMain.Rotate(0, 0, 3f);
                sparkle.RemoveAlpha(Mathf.PingPong(Time.time, 1.0f), false);
                sparkle.ScaleXY(Mathf.PingPong(Time.time, 1.0f), Mathf.PingPong(Time.time, 1.0f));
                sparkle.trnMain.position = new Vector3(createdGem.trnMain.position.x-5, createdGem.trnMain.position.y-5, sparkle.trnMain.position.z);
                yield return new WaitForSeconds(0.025f);
            }
            // Vertical multi-screen levels swap the extents: x spans one screenwidth past
            // screenWidth/2, and y spans two screenheights either side of screenHeight/2, again
            // with 300 units of margin.
            if(isMultiScreenVert) {
                if(createdGem.trnMain.position.x < (createdGem.screenWidth/2 -300) || createdGem.trnMain.position.x > ((createdGem.screenWidth/2)+globals.screenwidth+300) || createdGem.trnMain.position.y > ((createdGem.screenHeight/2)+(globals.screenheight*2)+300) || createdGem.trnMain.transform.position.y < ((createdGem.screenHeight/2)+(globals.screenheight*-2)-300) || !createdGem.bGem) { gameBoxes.Remove(createdGem); createdGem.DestroySprite(); gameBoxes.Remove(sparkle); sparkle.DestroySprite(); break; }
                createdGem.trnMain.Rotate(0, 0, 10f);
                sparkle.trnMain.Rotate(0, 0, 3f);
                sparkle.RemoveAlpha(Mathf.PingPong(Time.time, 1.0f), false);
                sparkle.ScaleXY(Mathf.PingPong(Time.time, 1.0f), Mathf.PingPong(Time.time, 1.0f));
                sparkle.trnMain.position = new Vector3(createdGem.trnMain.position.x-5, createdGem.trnMain.position.y-5, sparkle.trnMain.position.z);
                yield return new WaitForSeconds(0.025f);
            }
            cgi++;
        }
    }
    /// <summary>
    /// Bursts four small sparkles from the gem's position, pushed up, down, right and left by a
    /// constant force of 400*gameScale. They are not added to gameBoxes and are destroyed at the
    /// end of this coroutine.
    /// </summary>
    private IEnumerator CreateGemSparklePuff(SpriteObject gemSO) {
        SpriteObject sparklePuff1 = new SpriteObject();
        sparklePuff1.Init(this, smAlphaFade);
        if(isIphone) { sparklePuff1.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 0, 0, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        if(isIphone4 || isIpad) { sparklePuff1.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 283, 6, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }            
        sparklePuff1.ScaleXY(0.2f, 0.2f);
        sparklePuff1.trnMain.rigidbody.isKinematic = false;          
        sparklePuff1.trnMain.rigidbody.constantForce.force = new Vector3(0, 400*gameScale, 0);
        SpriteObject sparklePuff2 = new SpriteObject();
        sparklePuff2.Init(this, smAlphaFade);
        if(isIphone) { sparklePuff2.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 0, 0, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        if(isIphone4 || isIpad) { sparklePuff2.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 283, 6, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }            
        sparklePuff2.ScaleXY(0.2f, 0.2f);
        sparklePuff2.trnMain.rigidbody.isKinematic = false;          
        sparklePuff2.trnMain.rigidbody.constantForce.force = new Vector3(0, -400*gameScale, 0);
        SpriteObject sparklePuff3 = new SpriteObject();
        sparklePuff3.Init(this, smAlphaFade);
        if(isIphone) { sparklePuff3.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 0, 0, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        if(isIphone4 || isIpad) { sparklePuff3.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 283, 6, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        sparklePuff3.ScaleXY(0.2f, 0.2f);
        sparklePuff3.trnMain.rigidbody.isKinematic = false;          
        sparklePuff3.trnMain.rigidbody.constantForce.force = new Vector3(400*gameScale, 0, 0);
        SpriteObject sparklePuff4 = new SpriteObject();
        sparklePuff4.Init(this, smAlphaFade);
        if(isIphone) { sparklePuff4.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 0, 0, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        if(isIphone4 || isIpad) { sparklePuff4.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 283, 6, (int) gemSO.trnMain.position.x, (int) gemSO.trnMain.position.y, 2, SpriteObject.Directions.None); }
        sparklePuff4.ScaleXY(0.2f, 0.2f);
        sparklePuff4.trnMain.rigidbody.isKinematic = false;          
        sparklePuff4.trnMain.rigidbody.constantForce.force = new Vector3(-400*gameScale, 0, 0); 
        // Runs six steps 0.1 s apart (cgspi 0 to 5). Each step spins the puffs 5 degrees about y,
        // raises the alpha removed by 0.2 (0, 0.2 up to 1.0) and raises drag by 2 (0 up to 10), so
        // the puffs slow and fade before being destroyed.
        int cgspi = 0;
        while(cgspi <= 5) {
            yield return new WaitForSeconds(0.1f);
            sparklePuff1.trnMain.Rotate(0, 5, 0);
            sparklePuff1.RemoveAlpha(0.2f*cgspi, false);
            sparklePuff1.trnMain.rigidbody.drag = cgspi*2;
            sparklePuff2.trnMain.Rotate(0, 5, 0);
            sparklePuff2.RemoveAlpha(0.2f*cgspi, false);
            sparklePuff2.trnMain.rigidbody.drag = cgspi*2;
            sparklePuff3.trnMain.Rotate(0, 5, 0);
            sparklePuff3.RemoveAlpha(0.2f*cgspi, false);
            sparklePuff3.trnMain.rigidbody.drag = cgspi*2;
            sparklePuff4.trnMain.Rotate(0, 5, 0);
            sparklePuff4.RemoveAlpha(0.2f*cgspi, false);
            sparklePuff4.trnMain.rigidbody.drag = cgspi*2;
            cgspi++;
        }
        sparklePuff1.DestroySprite();
        sparklePuff2.DestroySprite();
        sparklePuff3.DestroySprite();
        sparklePuff4.DestroySprite();
    }
    /// <summary>
    /// Builds a four-sided border from smIpadFrame sprites and parents each one to the main camera
    /// so it moves with the view. The left and right strips are created iHeight long and
    /// iWidthThickness thick, then rotated 90 degrees to stand upright; top and bottom span iWidth.
    /// Each centre sits half a thickness in from its edge. For example, with iWidth 1024 and
    /// thickness 32, the right strip is centred at x = 1008; integer division drops any odd half.
    /// </summary>
    private void CreateFrame(int iWidth, int iHeight, int iWidthThickness, int iHeightThickness) {
        frameLeft = new SpriteObject();
        frameLeft.Init(this, smIpadFrame);
        frameLeft.CreateSprite("frameLeft", emptyObjectPrefab, iHeight, iWidthThickness, 0, 66, iWidthThickness/2, iHeight/2+iHeightThickness, 0, SpriteObject.Directions.None);
        frameLeft.trnMain.Rotate(0, 0, 90);
        frameLeft.trnMain.parent = Camera.main.transform;
        frameRight = new SpriteObject();
        frameRight.Init(this, smIpadFrame);
        frameRight.CreateSprite("frameRight", emptyObjectPrefab, iHeight, iWidthThickness, 0, 99, iWidth-iWidthThickness/2, iHeight/2+iHeightThickness, 0, SpriteObject.Directions.None);
        frameRight.trnMain.Rotate(0, 0, 90);
        frameRight.trnMain.parent = Camera.main.transform;
        frameTop = new SpriteObject();
        frameTop.Init(this, smIpadFrame);
        frameTop.CreateSprite("frameTop", emptyObjectPrefab, iWidth, iHeightThickness, 0, 0, iWidth/2, iHeight-iHeightThickness/2, 0, SpriteObject.Directions.None);
        frameTop.trnMain.parent = Camera.main.transform;
        frameBottom = new SpriteObject();
        frameBottom.Init(this, smIpadFrame);
        frameBottom.CreateSprite("frameBot", emptyObjectPrefab, iWidth, iHeightThickness, 0, 133, iWidth/2, iHeightThickness/2, 0, SpriteObject.Directions.None);
        frameBottom.trnMain.parent = Camera.main.transform;
    }
    /// <summary>
    /// Covers the screen outside the 960 by 640 world rectangle with four black bars. The camera is
    /// first moved to (480, 320, -200) so the rectangle is measured from a fixed view, and it is
    /// restored at the end. Any bars from an earlier call are destroyed before new ones are made.
    /// </summary>
    private void CreateBlackFrame() {
        Vector3 cameraOrigPos = Camera.main.transform.position;
        Camera.main.transform.position = new Vector3(480, 320, (-200));
        if(blackFrameTop) { GameObject.Destroy(blackFrameTop); blackFrameTop = null; }
        if(blackFrameBottom) { GameObject.Destroy(blackFrameBottom); blackFrameBottom = null; }
        if(blackFrameLeft) { GameObject.Destroy(blackFrameLeft); blackFrameLeft = null; }
        if(blackFrameRight) { GameObject.Destroy(blackFrameRight); blackFrameRight = null; }
        // gaWidth and gaHeight are the rectangle's size in screen pixels, and each gap is half the
        // leftover screen. For example, a 1024 by 768 screen with a 960 by 640 projection gives
        // gapwidth 32 and gapheight 64, so the top bar is centred at y = 672 and is 64 tall.
        screenPosTL = Camera.main.WorldToScreenPoint(new Vector3(0, 0));
        screenPosBR = Camera.main.WorldToScreenPoint(new Vector3(960, 640));
        gaWidth = screenPosBR.x - screenPosTL.x;
        gaHeight = screenPosBR.y - screenPosTL.y;
        float gapheight = (Screen.height - gaHeight)/2;
        float gapwidth = (Screen.width - gaWidth)/2;
        // Each bar sits 5 units in front of the camera along z, just outside one edge of the
        // rectangle, and is scaled to the gap size.
        blackFrameTop = (GameObject)Instantiate(frameBlock, new Vector3(480, 640+(gapheight/2), Camera.main.transform.position.z+5), Quaternion.identity);
        blackFrameTop.transform.localScale = new Vector3(960, (gapheight), 1);
        blackFrameTop.name = "blackFrameTop";
        blackFrameBottom = (GameObject)Instantiate(frameBlock, new Vector3(480, 0-(gapheight/2), Camera.main.transform.position.z+5), Quaternion.identity);
        blackFrameBottom.transform.localScale = new Vector3(960, (gapheight), 1);
        blackFrameBottom.name = "blackFrameBottom";
        blackFrameLeft = (GameObject)Instantiate(frameBlock, new Vector3(0-gapwidth/2, 320, Camera.main.transform.position.z+5), Quaternion.identity);
        blackFrameLeft.transform.localScale = new Vector3(gapwidth, 640, 1);
        blackFrameLeft.name = "blackFrameLeft";
        blackFrameRight = (GameObject)Instantiate(frameBlock, new Vector3(960+gapwidth/2, 320, Camera.main.transform.position.z+5), Quaternion.identity);
        blackFrameRight.transform.localScale = new Vector3(gapwidth, 640, 1);
        blackFrameRight.name = "blackFrameRight";
        // Parenting happens while the camera is still at the reference position, so each bar keeps
        // the same offset from the camera after the camera is moved back.
        blackFrameLeft.transform.parent = Camera.main.transform;
        blackFrameRight.transform.parent = Camera.main.transform;
        blackFrameTop.transform.parent = Camera.main.transform;
        blackFrameBottom.transform.parent = Camera.main.transform;
        Camera.main.transform.position = cameraOrigPos;      
    }
    /// <summary>
    /// Knocks a box off the board with a spin. noClick is checked and then set, so a box is flung
    /// at most once. The sound depends on the box: skeleton for red boxes, stone for wood boxes and
    /// blue balls, and squak otherwise.
    /// </summary>
    private IEnumerator CreateFling(SpriteObject soFling) {
        if(soFling.noClick) { yield break; }
        soFling.noClick = true;
        if(soFling.bRed) { audioSource.PlayOneShot(skeleton); }
        else if(soFling.boxType == typeOfBox.eWoodBox || soFling.boxType == typeOfBox.eBlueBall) { audioSource.PlayOneShot(stone); }
        else { audioSource.PlayOneShot(squak); }
        // With the joint destroyed and the body made non-kinematic, physics takes over. The box is
        // pushed 40*gameScale along z, and both sprite managers re-sort their drawing order.
        cfJoint = (ConfigurableJoint) soFling.trnMain.gameObject.GetComponent(typeof(ConfigurableJoint));
        Destroy(cfJoint);
        soFling.trnMain.transform.Translate(0, 0, 40*gameScale);
        soFling.trnMain.rigidbody.isKinematic = false;          
        smGameObjects.SortDrawingOrder();
        smGameObjects2.SortDrawingOrder();  
        // The push sends boxes at x ≤ 240 to the left and the rest to the right, each with an
        // upward part of 30000*gameScale.
        if(soFling.trnMain.transform.position.x <= 240) {
            soFling.trnMain.rigidbody.AddForce(-40000*gameScale, 30000*gameScale, 0);            
        }
        if(soFling.trnMain.transform.position.x > 240) {
            soFling.trnMain.rigidbody.AddForce(40000*gameScale, 30000*gameScale, 0);            
        }
        // Spins the box 2 degrees every 0.025 s until it leaves the 0–480 by 0–320 area or its
        // sprite is gone. The loop neither removes nor destroys the box.
        cfi = 0;
        while(cfi <= Mathf.Infinity) {
            if(soFling == null) { break; }
            if(soFling.trnMain == null) { break; }
            if(soFling.trnMain.transform.position.x >= 480 || soFling.trnMain.transform.position.y >= 320 || soFling.trnMain.transform.position.x <= 0 || soFling.trnMain.transform.position.y <= 0) { break; }
            soFling.trnMain.Rotate(0, 0, 2f);
            yield return new WaitForSeconds(0.025f);
            cfi++;
        }
    }

    /// <summary>
    /// Frees the box from its joint to physics, moves it to z = 70, and steps its texture window
    /// through frames before flagging it for removal. noClick makes this run at most once per box.
    /// </summary>
    private IEnumerator CreateDisintegration(SpriteObject soDisintegrate) {
        if(soDisintegrate.noClick) { yield break; }
        soDisintegrate.noClick = true;
        // The original texture rectangle is saved because each frame is computed from it rather
        // than from the previous frame.
        int origHeightDisint = soDisintegrate.texHeight;
        int origWidthDisint = soDisintegrate.texWidth;
        int origXDisint = soDisintegrate.texX;
        int origYDisint = soDisintegrate.texY;
        audioSource.PlayOneShot(disintegrate);
        cdJoint = (ConfigurableJoint) soDisintegrate.trnMain.gameObject.GetComponent(typeof(ConfigurableJoint));
        Destroy(cdJoint);
        soDisintegrate.trnMain.position = new Vector3(soDisintegrate.trnMain.position.x, soDisintegrate.trnMain.position.y, 70f);      
        soDisintegrate.trnMain.rigidbody.isKinematic = false;     
        int cdi = 0;
        // Runs seven frames (cdi 0 to 6), 0.06 s apart. Frame n moves the UV origin by
        // 34*gameScale*n; for example, with gameScale 2, frame 3 starts 204 past origYDisint. The
        // box also drops 3 units per frame, and UV updates stop once bRemove is set.
        while(cdi <= 6) {
            if(!soDisintegrate.bRemove) { soDisintegrate.ChangeUVMap(origWidthDisint, origHeightDisint, origXDisint, origYDisint+((34*gameScale)*cdi)); }
            yield return new WaitForSeconds(0.06f);
            if(soDisintegrate != null && soDisintegrate.trnMain != null) { soDisintegrate.trnMain.Translate(0, -3, 0); }
            cdi++;
        }
        // Setting bRemove hands the box to BoxesCleanup, which removes and destroys it and updates
        // the red and green counts.
        if(soDisintegrate != null && soDisintegrate.trnMain != null) { soDisintegrate.bRemove = true; }
    }

    /// <summary>
    /// Briefly shakes a box by hiding it and showing a 5% larger copy drawn one layer above.
    /// bWiggling is a class-wide flag, so further calls do nothing while one wiggle runs. The sound
    /// is mummy for red boxes and treasure otherwise.
    /// </summary>
    private IEnumerator CreateWiggle(SpriteObject soWiggle) {
        if(!bWiggling) {
            bWiggling = true;
            if(soWiggle.bRed) { audioSource.PlayOneShot(mummy); }
            else if(!soWiggle.bRed) { audioSource.PlayOneShot(treasure); }
            if(!levelEnded) {
                cwWiggle = new SpriteObject();
                cwWiggle.Init(this, smGameObjects);
                soWiggle.Hide();
                cwWiggle.CreateSprite(soWiggle.sName + " wiggle", emptyObjectPrefab, soWiggle.texWidth, soWiggle.texHeight, soWiggle.texX, soWiggle.texY, (int) soWiggle.trnMain.position.x, (int) soWiggle.trnMain.position.y, soWiggle.zorder+1, SpriteObject.Directions.None);
                cwWiggle.Rotate(soWiggle.trnMain.rotation.eulerAngles.z, false);
                // The copy is pushed by the original's velocity scaled by 10000, then placed at
                // the original's position.
                cwWiggle.trnMain.rigidbody.AddRelativeForce(soWiggle.trnMain.rigidbody.velocity*10000);
                cwWiggle.trnMain.position = soWiggle.trnMain.position;
                cwWiggle.SetSize(1.05f);
                cwWiggle.trnMain.Rotate(0, 0, 5);
            }
            else { bWiggling = false; yield break; }
            // Starting from the +5 degree tilt above, the copy turns -10 and then +5 degrees in
            // 0.05 s steps, ending at a net 0. It is re-synced to the original's position while
            // the original exists, and is destroyed either way.
            yield return new WaitForSeconds(0.05f);
            if(soWiggle != null && soWiggle.trnMain != null) { cwWiggle.trnMain.position = soWiggle.trnMain.position; cwWiggle.trnMain.Rotate(0, 0, -10); }
            yield return new WaitForSeconds(0.05f);
            if(soWiggle != null && soWiggle.trnMain != null) { cwWiggle.trnMain.position = soWiggle.trnMain.position; cwWiggle.trnMain.Rotate(0, 0, 5); }
            yield return new WaitForSeconds(0.05f);
            if(soWiggle != null && soWiggle.trnMain != null) { cwWiggle.trnMain.position = soWiggle.trnMain.position; cwWiggle.DestroySprite(); } else { cwWiggle.DestroySprite(); }
            // If the level ended in the meantime, the original stays hidden. bWiggling is cleared
            // on every exit path once it has been set, so later wiggles can run.
            if(levelEnded) { bWiggling = false; yield break; }
            if(soWiggle != null) {
                soWiggle.Show();
            }
            bWiggling = false;
        }
    }
    /// <summary>
    /// Removes every box flagged bRemove. After each removal the scan restarts from index 0,
    /// because removing from gameBoxes inside the for loop shifts the following entries. The outer
    /// loop ends after a full pass finds nothing.
    /// </summary>
    private void BoxesCleanup() {
        bFound = false;
        while(true) {
            bFound = false;
            for(bi = 0; bi < gameBoxes.Count; bi++) {
                bSprite = (SpriteObject) gameBoxes[bi];
                if(bSprite.bRemove) {
                    // The red and green counts drop only while the level is running. CheckEndLevel
                    // runs after each single removal, so it sees the counts updated one box at a
                    // time.
                    if(bSprite.bRed && !levelEnded) {
                        redsLeft--;
                    } else if(bSprite.bGreen && !levelEnded) {
                        greensLeft--;
                    }
                    // The transform is dropped from alMovesWithCamera before the sprite is
                    // destroyed.
                    if(alMovesWithCamera.Contains(bSprite.trnMain)) {
                        alMovesWithCamera.Remove(bSprite.trnMain);
                    }
                    gameBoxes.Remove(bSprite);
                    bSprite.DestroySprite();
                    bSprite = null;
                    bFound = true;     
                    CheckEndLevel();                                                        
                    break;
                }
            }
            if(!bFound) { break; }
        }
    }
    /// <summary>
    /// Uses the same restart-on-removal scan as BoxesCleanup, applied to uiButtons flagged bRemove.
    /// </summary>
    public void UICleanup() {
        uiFound = false;
        while(true) {
            uiFound = false;
            for(uii = 0; uii < uiButtons.Count; uii++) {
                uiButton = (UIButton) uiButtons[uii];
                if(uiButton.bRemove) {
                    uiButtons.Remove(uiButton);
                    // Whether the normal sprite's transform is present decides whether both the
                    // normal and selected transforms are removed from alMovesWithCamera.
                    if(alMovesWithCamera.Contains(uiButton.soNormal.trnMain)) {
                        alMovesWithCamera.Remove(uiButton.soNormal.trnMain);
                        alMovesWithCamera.Remove(uiButton.soSelected.trnMain);
                    }
                    uiButton.Destroy();
                    uiButton = null;
                    uiFound = true;       
                    break;
                }
            }
            if(!uiFound) { break; }
        }
    } 
}
