/*
 * Runs timed intro, outro and title-screen sequences as Unity coroutines on the partial Main
 * class, plus two helpers that rescale colliders on sprite objects found by name. Each sequence
 * builds its SpriteObjects from one argument set per device, chosen by the isIphone, isIpad and
 * isIphone4 flags, and then animates them by stepping RemoveAlpha or ScaleXY values between waits.
 * After each wait the coroutines check the shared level field, or levelEnded for the title. When
 * it no longer matches, they call DestroySprite on what they built and stop. The intro ends by
 * setting level to 0, which is the value the title sequence requires, and then calls EndLevel;
 * loop counters and fade values live in class fields rather than locals.
 */
using UnityEngine;
using System.Collections;

public partial class Main : MonoBehaviour
{
    /// <summary>
    /// Coroutine for level -7. It shows four text sprites, steps each one's RemoveAlpha value in
    /// turn, then starts a camera fade-out; if the level is still -7 afterwards, it builds a finale
    /// screen with a fifth text, a back button and a sound. If level is not -7 on entry, the
    /// enumerator finishes at once without yielding.
    /// </summary>
    IEnumerator OutroEffects()
    {
        // Checked once on entry. After this point, each loop checks level again both before and
        // after its wait.
        if (level == -7)
        {
            // All four texts follow the same steps: Init on smAlphaFade, set bDestructable false,
            // call CreateSprite with the argument set for the active device flag, then call
            // RemoveAlpha(1f). If none of the three flags is set, CreateSprite is not called for
            // that sprite.
            SpriteObject outroText1 = new SpriteObject();
            outroText1.Init(this, smAlphaFade);
            outroText1.bDestructable = false;
            if (isIphone)
                outroText1.CreateSprite("intro Text 1", emptyObjectPrefab, 368, 16, 1, 173, 240, 250, 1, SpriteObject.Directions.None);
            if (isIpad)
                outroText1.CreateSprite("intro Text 1", emptyObjectPrefab, 734, 32, 1, 330, 512, 564, 1, SpriteObject.Directions.None);
            // The iPhone4 argument set repeats the iPad set except for the seventh argument, which
            // is 480 instead of 512; the same holds for texts 2 to 4.
            if (isIphone4)
                outroText1.CreateSprite("intro Text 1", emptyObjectPrefab, 734, 32, 1, 330, 480, 564, 1, SpriteObject.Directions.None);

            outroText1.RemoveAlpha(1f);

            SpriteObject outroText2 = new SpriteObject();
            outroText2.Init(this, smAlphaFade);
            outroText2.bDestructable = false;
            if (isIphone)
                outroText2.CreateSprite("intro Text 2", emptyObjectPrefab, 394, 16, 1, 194, 240, 200, 1, SpriteObject.Directions.None);
            if (isIpad)
                outroText2.CreateSprite("intro Text 2", emptyObjectPrefab, 788, 32, 1, 366, 512, 464, 1, SpriteObject.Directions.None);
            if (isIphone4)
                outroText2.CreateSprite("intro Text 2", emptyObjectPrefab, 788, 32, 1, 366, 480, 464, 1, SpriteObject.Directions.None);
            outroText2.RemoveAlpha(1f);

            SpriteObject outroText3 = new SpriteObject();
            outroText3.Init(this, smAlphaFade);
            outroText3.bDestructable = false;
            if (isIphone)
                outroText3.CreateSprite("intro Text 3", emptyObjectPrefab, 360, 16, 1, 213, 240, 150, 1, SpriteObject.Directions.None);
            if (isIpad)
                outroText3.CreateSprite("intro Text 3", emptyObjectPrefab, 720, 32, 1, 400, 512, 364, 1, SpriteObject.Directions.None);
            if (isIphone4)
                outroText3.CreateSprite("intro Text 3", emptyObjectPrefab, 720, 32, 1, 400, 480, 364, 1, SpriteObject.Directions.None);
            outroText3.RemoveAlpha(1f);

            SpriteObject outroText4 = new SpriteObject();
            outroText4.Init(this, smAlphaFade);
            outroText4.bDestructable = false;
            if (isIphone)
                outroText4.CreateSprite("intro Text 4", emptyObjectPrefab, 290, 18, 1, 232, 240, 100, 1, SpriteObject.Directions.None);
            if (isIpad)
                outroText4.CreateSprite("intro Text 4", emptyObjectPrefab, 580, 32, 3, 438, 512, 264, 1, SpriteObject.Directions.None);
            if (isIphone4)
                outroText4.CreateSprite("intro Text 4", emptyObjectPrefab, 580, 32, 3, 438, 480, 264, 1, SpriteObject.Directions.None);
            outroText4.RemoveAlpha(1f);

            // outroTextAlpha is a class field. Each fade loop resets it to 1 and lowers it by 0.05
            // per pass.
            outroTextAlpha = 1;

            // A 0.2 s pause before the first text's values start to change.
            yield return new WaitForSeconds(0.2f);

            // Runs 21 passes (oei 0 through 20), each waiting 0.1 s, so about 2.1 s per text. The
            // value handed to RemoveAlpha goes 1, 0.95, 0.90 and so on down to 1 − 20×0.05 ≈ 0,
            // and the field ends near −0.05. oei is a class field, so its value is visible outside
            // this loop.
            for (oei = 0; oei <= 20; oei++)
            {
                // level can change while the coroutine is suspended. Leaving level -7 destroys all
                // four texts and ends the sequence.
                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                // Checked again after the wait, so a level change during the pause stops the
                // sequence before RemoveAlpha touches the sprite.
                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                // Only outroText1 changes in this loop; the other three keep the value they got
                // from RemoveAlpha(1f) at creation.
                outroText1.RemoveAlpha(outroTextAlpha);
                outroTextAlpha -= 0.05f;
            }

            outroTextAlpha = 1;

            // The gap before the second text is 0.4 s, twice the 0.2 s used before the third and
            // fourth.
            yield return new WaitForSeconds(0.4f);

            // Same 21-pass, 0.1 s pattern as the first loop, now stepping outroText2.
            for (oei = 0; oei <= 20; oei++)
            {
                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                // The value reaching outroText2 again runs from 1 down to about 0.
                outroText2.RemoveAlpha(outroTextAlpha);
                outroTextAlpha -= 0.05f;
            }

            outroTextAlpha = 1;

            yield return new WaitForSeconds(0.2f);

            // Third 21-pass loop, for outroText3, after a 0.2 s gap.
            for (oei = 0; oei <= 20; oei++)
            {
                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                outroText3.RemoveAlpha(outroTextAlpha);
                outroTextAlpha -= 0.05f;
            }

            outroTextAlpha = 1;

            yield return new WaitForSeconds(0.2f);

            // Fourth and last text loop, for outroText4. Once it finishes, all four texts have
            // been stepped to about 0 one after another.
            for (oei = 0; oei <= 20; oei++)
            {
                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -7)
                {
                    outroText1.DestroySprite();
                    outroText2.DestroySprite();
                    outroText3.DestroySprite();
                    outroText4.DestroySprite();
                    yield break;
                }

                outroText4.RemoveAlpha(outroTextAlpha);
                outroTextAlpha -= 0.05f;
            }

            // After a 0.8 s hold, FadeOut(1) is started but not yielded, so the four DestroySprite
            // calls run in the same frame the fade begins.
            yield return new WaitForSeconds(0.8f);

            cameraFade.FadeOut(1);

            outroText1.DestroySprite();
            outroText2.DestroySprite();
            outroText3.DestroySprite();
            outroText4.DestroySprite();

            // During this 0.3 s wait level can change again; the finale is built only if it is
            // still -7 afterwards.
            yield return new WaitForSeconds(0.3f);

            if (level == -7)
            {
                // The FadeIn starts before the finale material and sprites are loaded.
                cameraFade.FadeIn(1);

                // Both the isIphone4 and isIpad flags load mat_finaleHD into smBackgrounds, and
                // only plain isIphone loads mat_finale. The load comes before finaleBackground is
                // created from the same smBackgrounds.
                if (isIphone4 || isIpad)
                    LoadMaterial(smBackgrounds, "mat_finaleHD");
                if (isIphone)
                    LoadMaterial(smBackgrounds, "mat_finale");

                SpriteObject finaleBackground = new SpriteObject();
                finaleBackground.Init(this, smBackgrounds);
                // iPad uses the same first four arguments as iPhone4 and differs only in the
                // seventh and eighth.
                if (isIphone4)
                    finaleBackground.CreateSprite("finalebg", emptyObjectPrefab, 960, 640, 0, 0, 480, 320, 1, SpriteObject.Directions.None);
                if (isIphone)
                    finaleBackground.CreateSprite("finalebg", emptyObjectPrefab, 480, 320, 0, 0, 240, 160, 1, SpriteObject.Directions.None);
                if (isIpad)
                    finaleBackground.CreateSprite("finalebg", emptyObjectPrefab, 960, 640, 0, 0, 512, 384, 1, SpriteObject.Directions.None);

                // The background and outroText5 are added to gameBoxes, unlike texts 1 to 4, which
                // this method destroys itself.
                gameBoxes.Add(finaleBackground);

                // outroText5 is set up the same way as the first four texts: Init on smAlphaFade,
                // non-destructable, and RemoveAlpha(1f) after creation.
                SpriteObject outroText5 = new SpriteObject();
                outroText5.Init(this, smAlphaFade);
                outroText5.bDestructable = false;
                if (isIphone)
                    outroText5.CreateSprite("intro Text 5", emptyObjectPrefab, 122, 20, 260, 64, 395, 290, 1, SpriteObject.Directions.None);
                if (isIpad)
                    outroText5.CreateSprite("intro Text 5", emptyObjectPrefab, 240, 36, 548, 257, 822, 644, 1, SpriteObject.Directions.None);
                if (isIphone4)
                    outroText5.CreateSprite("intro Text 5", emptyObjectPrefab, 240, 36, 548, 257, 790, 580, 1, SpriteObject.Directions.None);

                outroText5.RemoveAlpha(1f);

                gameBoxes.Add(outroText5);



                // Back button built from smIconMap with the string "levelselect". iPad and iPhone4
                // share one CreateNormal argument set.
                UIButton outroSceneBack = new UIButton();
                outroSceneBack.Init(this, smIconMap, "levelselect");
                if (isIphone)
                    outroSceneBack.CreateNormal(100, 34, 921, 0, 395, 34, 1);
                if (isIpad || isIphone4)
                    outroSceneBack.CreateNormal(200, 66, 753, 3, 790, 68, 1);

                // SetUIRects is called after CreateNormal and before the button is added to
                // uiButtons.
                SetUIRects();

                uiButtons.Add(outroSceneBack);



                // Played once the background, fifth text and button all exist.
                PlaySoundWithStop(egyptWin);



                // outroTextAlpha is reset to 1 so the fifth text starts from the same value the
                // first four did.
                outroTextAlpha = 1;

                yield return new WaitForSeconds(0.2f);

                // The final 21-pass loop steps outroText5's RemoveAlpha value from 1 to about 0
                // over roughly 2.1 s, with the same level checks before and after each wait.
                for (oei = 0; oei <= 20; oei++)
                {
                    if (level != -7)
                    {
                        outroText1.DestroySprite();
                        outroText2.DestroySprite();
                        outroText3.DestroySprite();
                        outroText4.DestroySprite();
                        yield break;
                    }

                    yield return new WaitForSeconds(0.1f);

                    if (level != -7)
                    {
                        outroText1.DestroySprite();
                        outroText2.DestroySprite();
                        outroText3.DestroySprite();
                        outroText4.DestroySprite();
                        yield break;
                    }

                    outroText5.RemoveAlpha(outroTextAlpha);
                    outroTextAlpha -= 0.05f;
                }
            }
        }
    }

    /// <summary>
    /// Coroutine for level -4. It builds four text sprites and steps each one's RemoveAlpha value
    /// from 1 to about 0 in turn. It then waits 1.2 s, destroys the texts and, if level is still
    /// -4, moves to level 0 through EndLevel. Unlike the outro, the first fade loop starts without
    /// an initial wait.
    /// </summary>
    IEnumerator IntroEffects()
    {
        if (level == -4)
        {
            SpriteObject introText1 = new SpriteObject();
            introText1.Init(this, smAlphaFade);
            introText1.bDestructable = false;
            // Argument sets per device. For texts 1 to 3, iPad and iPhone4 differ only in the
            // seventh argument (512 against 480); introText4 also differs in the second (38
            // against 36).
            if (isIphone)
                introText1.CreateSprite("intro Text 1", emptyObjectPrefab, 254, 18, 261, 6, 240, 250, 1, SpriteObject.Directions.None);
            if (isIpad)
                introText1.CreateSprite("intro Text 1", emptyObjectPrefab, 492, 34, 548, 148, 512, 564, 1, SpriteObject.Directions.None);
            if (isIphone4)
                introText1.CreateSprite("intro Text 1", emptyObjectPrefab, 492, 34, 548, 148, 480, 564, 1, SpriteObject.Directions.None);
            // Each text gets RemoveAlpha(1f) right after creation, which is the same starting
            // value the fade loops use.
            introText1.RemoveAlpha(1f);

            SpriteObject introText2 = new SpriteObject();
            introText2.Init(this, smAlphaFade);
            introText2.bDestructable = false;
            if (isIphone)
                introText2.CreateSprite("intro Text 2", emptyObjectPrefab, 166, 18, 260, 24, 240, 200, 1, SpriteObject.Directions.None);
            if (isIpad)
                introText2.CreateSprite("intro Text 2", emptyObjectPrefab, 320, 34, 546, 182, 512, 464, 1, SpriteObject.Directions.None);
            if (isIphone4)
                introText2.CreateSprite("intro Text 2", emptyObjectPrefab, 320, 34, 546, 182, 480, 464, 1, SpriteObject.Directions.None);
            introText2.RemoveAlpha(1f);

            SpriteObject introText3 = new SpriteObject();
            introText3.Init(this, smAlphaFade);
            introText3.bDestructable = false;
            if (isIphone)
                introText3.CreateSprite("intro Text 3", emptyObjectPrefab, 230, 18, 259, 44, 240, 150, 1, SpriteObject.Directions.None);
            if (isIpad)
                introText3.CreateSprite("intro Text 3", emptyObjectPrefab, 440, 36, 546, 219, 512, 364, 1, SpriteObject.Directions.None);
            if (isIphone4)
                introText3.CreateSprite("intro Text 3", emptyObjectPrefab, 440, 36, 546, 219, 480, 364, 1, SpriteObject.Directions.None);
            introText3.RemoveAlpha(1f);

            SpriteObject introText4 = new SpriteObject();
            introText4.Init(this, smAlphaFade);
            introText4.bDestructable = false;
            if (isIphone)
                introText4.CreateSprite("intro Text 4", emptyObjectPrefab, 418, 24, 0, 149, 240, 100, 1, SpriteObject.Directions.None);
            if (isIpad)
                introText4.CreateSprite("intro Text 4", emptyObjectPrefab, 796, 38, 1, 291, 512, 264, 1, SpriteObject.Directions.None);
            if (isIphone4)
                introText4.CreateSprite("intro Text 4", emptyObjectPrefab, 796, 36, 1, 291, 480, 264, 1, SpriteObject.Directions.None);
            introText4.RemoveAlpha(1f);

            // introTextAlpha and iei are class fields. Each fade loop resets and steps them
            // exactly as OutroEffects does with outroTextAlpha and oei.
            introTextAlpha = 1;

            // Runs 21 passes of 0.1 s each, about 2.1 s per text. The value given to introText1's
            // RemoveAlpha goes 1, 0.95 and so on down to about 0.
            for (iei = 0; iei <= 20; iei++)
            {
                // Leaving level -4 at any pass destroys all four texts and stops the coroutine.
                // The check runs both before and after every wait.
                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                introText1.RemoveAlpha(introTextAlpha);
                introTextAlpha -= 0.05f;
            }

            introTextAlpha = 1;

            // A 0.4 s gap before the second text; the third and fourth get 0.2 s.
            yield return new WaitForSeconds(0.4f);

            // Same pattern for introText2; the first text's value is not touched again.
            for (iei = 0; iei <= 20; iei++)
            {
                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                introText2.RemoveAlpha(introTextAlpha);
                introTextAlpha -= 0.05f;
            }

            introTextAlpha = 1;

            yield return new WaitForSeconds(0.2f);

            // Third 21-pass loop, for introText3.
            for (iei = 0; iei <= 20; iei++)
            {
                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                introText3.RemoveAlpha(introTextAlpha);
                introTextAlpha -= 0.05f;
            }

            introTextAlpha = 1;

            yield return new WaitForSeconds(0.2f);

            // Fourth loop, for introText4. After it, all four texts have been stepped to about 0
            // in order.
            for (iei = 0; iei <= 20; iei++)
            {
                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                yield return new WaitForSeconds(0.1f);

                if (level != -4)
                {
                    introText1.DestroySprite();
                    introText2.DestroySprite();
                    introText3.DestroySprite();
                    introText4.DestroySprite();
                    yield break;
                }

                introText4.RemoveAlpha(introTextAlpha);
                introTextAlpha -= 0.05f;
            }

            // A 1.2 s hold after the last loop. The texts are then destroyed whether or not the
            // level changed during that wait.
            yield return new WaitForSeconds(1.2f);

            introText1.DestroySprite();
            introText2.DestroySprite();
            introText3.DestroySprite();
            introText4.DestroySprite();

            // Only when still on level -4: level is set to 0, the value TitleBackgroundEffects
            // checks for, before the camera fade and EndLevel(levelEndStatus.reset) run.
            if (level == -4)
            {
                level = 0;
                cameraFade.FadeOut(1);
                EndLevel(levelEndStatus.reset);
            }
        }
    }

    /// <summary>
    /// Multiplies all three size components of the BoxCollider on the GameObject named "so_trn_"
    /// plus the sprite's sName, including z. For example, size (2, 1, 1) with scaleXY 0.5 becomes
    /// (1, 0.5, 0.5). Calls compound, so two calls with 0.5 leave a quarter of the starting size.
    /// </summary>
    void ScaleBoxColliders(float scaleXY, SpriteObject scaleSO)
    {
        spObjectName = "so_trn_" + scaleSO.sName;
        // GameObject.Find returns null when no active object has that name, in which case the
        // GetComponent call on the next line throws.
        spGameObject = GameObject.Find(spObjectName);

        // The lookup results are kept in the class fields spObjectName, spGameObject and
        // gameBoxCollider, which hold the last lookup after the call returns.
        gameBoxCollider = (BoxCollider)spGameObject.GetComponent(typeof(BoxCollider));
        gameBoxCollider.size = new Vector3(gameBoxCollider.size.x * scaleXY, gameBoxCollider.size.y * scaleXY, gameBoxCollider.size.z * scaleXY);
    }

    /// <summary>
    /// Uses the same name lookup as ScaleBoxColliders, but for a SphereCollider, and scales only
    /// the radius. For example, radius 0.8 with scaleXY 1.5 becomes 1.2. Repeated calls multiply
    /// again, and the results stay in the ss and gameSphereCollider fields.
    /// </summary>
    void ScaleSphereColliders(float scaleXY, SpriteObject scaleSO)
    {
        ssObjectName = "so_trn_" + scaleSO.sName;
        ssGameObject = GameObject.Find(ssObjectName);

        gameSphereCollider = (SphereCollider)ssGameObject.GetComponent(typeof(SphereCollider));
        gameSphereCollider.radius = gameSphereCollider.radius * scaleXY;
    }

    /// <summary>
    /// Coroutine for level 0. It creates the title text, five stars and a torch, then shrinks the
    /// title from scale 3 toward 1. After that it starts a flash, adds five sparkles and animates
    /// the stars, torch and sparkles every pass until levelEnded is set, at which point it destroys
    /// the sprites it made.
    /// </summary>
    IEnumerator TitleBackgroundEffects()
    {
        if (level == 0)
        {
            SpriteObject titleText = new SpriteObject();
            titleText.Init(this, smBackgrounds);
            titleText.bDestructable = false;
            // This ScaleXY sets only the starting scale. The loop below overrides it from 3 on
            // every device, including the iPad, which is given 2 here.
            if (isIphone)
            {
                titleText.CreateSprite("MUMMY'S TREASURE", emptyObjectPrefab, 402, 160, 112, 339, 240, 200, 2, SpriteObject.Directions.None);
                titleText.ScaleXY(3f, 3f);
            }
            if (isIpad)
            {
                titleText.CreateSprite("MUMMY'S TREASURE", emptyObjectPrefab, 752, 252, 0, 769, 512, 464, 2, SpriteObject.Directions.None);
                titleText.ScaleXY(2f, 2f);
            }
            if (isIphone4)
            {
                titleText.CreateSprite("MUMMY'S TREASURE", emptyObjectPrefab, 752, 252, 0, 769, 480, 400, 2, SpriteObject.Directions.None);
                titleText.ScaleXY(3f, 3f);
            }

            // The stars and the torch live on smAlphaFade and are animated only through
            // RemoveAlpha in the endless loop below.
            SpriteObject starSprite1 = new SpriteObject();
            starSprite1.Init(this, smAlphaFade);
            starSprite1.bDestructable = false;
            if (isIphone)
                starSprite1.CreateSprite("Stars sprite 1", emptyObjectPrefab, 4, 4, 263, 87, 20, 287, 2, SpriteObject.Directions.None);
            if (isIpad)
                starSprite1.CreateSprite("Stars sprite 1", emptyObjectPrefab, 26, 26, 992, 9, 915, 600, 2, SpriteObject.Directions.None);
            if (isIphone4)
                starSprite1.CreateSprite("Stars sprite 1", emptyObjectPrefab, 26, 26, 992, 9, 915, 600, 2, SpriteObject.Directions.None);

            SpriteObject starSprite2 = new SpriteObject();
            starSprite2.Init(this, smAlphaFade);
            starSprite2.bDestructable = false;
            if (isIphone)
                starSprite2.CreateSprite("Stars sprite 2", emptyObjectPrefab, 4, 4, 263, 87, 61, 310, 2, SpriteObject.Directions.None);
            if (isIpad)
                starSprite2.CreateSprite("Stars sprite 2", emptyObjectPrefab, 26, 26, 992, 9, 70, 586, 2, SpriteObject.Directions.None);
            if (isIphone4)
                starSprite2.CreateSprite("Stars sprite 2", emptyObjectPrefab, 26, 26, 992, 9, 70, 586, 2, SpriteObject.Directions.None);

            SpriteObject starSprite3 = new SpriteObject();
            starSprite3.Init(this, smAlphaFade);
            starSprite3.bDestructable = false;
            if (isIphone)
                starSprite3.CreateSprite("Stars sprite 3", emptyObjectPrefab, 4, 4, 263, 87, 23, 309, 2, SpriteObject.Directions.None);
            // For stars 3 to 5, the iPad and iPhone4 argument sets are identical to each other.
            if (isIpad)
                starSprite3.CreateSprite("Stars sprite 3", emptyObjectPrefab, 26, 26, 437, 992, 9, 610, 2, SpriteObject.Directions.None);
            if (isIphone4)
                starSprite3.CreateSprite("Stars sprite 3", emptyObjectPrefab, 26, 26, 437, 992, 9, 610, 2, SpriteObject.Directions.None);

            SpriteObject starSprite4 = new SpriteObject();
            starSprite4.Init(this, smAlphaFade);
            starSprite4.bDestructable = false;
            if (isIphone)
                starSprite4.CreateSprite("Stars sprite 4", emptyObjectPrefab, 4, 4, 263, 87, 424, 300, 2, SpriteObject.Directions.None);
            if (isIpad)
                starSprite4.CreateSprite("Stars sprite 4", emptyObjectPrefab, 26, 26, 437, 992, 9, 575, 2, SpriteObject.Directions.None);
            if (isIphone4)
                starSprite4.CreateSprite("Stars sprite 4", emptyObjectPrefab, 26, 26, 437, 992, 9, 575, 2, SpriteObject.Directions.None);

            SpriteObject starSprite5 = new SpriteObject();
            starSprite5.Init(this, smAlphaFade);
            starSprite5.bDestructable = false;
            if (isIphone)
                starSprite5.CreateSprite("Stars sprite 5", emptyObjectPrefab, 4, 4, 263, 87, 87, 310, 2, SpriteObject.Directions.None);
            if (isIpad)
                starSprite5.CreateSprite("Stars sprite 5", emptyObjectPrefab, 26, 26, 437, 992, 9, 585, 2, SpriteObject.Directions.None);
            if (isIphone4)
                starSprite5.CreateSprite("Stars sprite 5", emptyObjectPrefab, 26, 26, 437, 992, 9, 585, 2, SpriteObject.Directions.None);

            SpriteObject torchSprite = new SpriteObject();
            torchSprite.Init(this, smAlphaFade);
            torchSprite.bDestructable = false;
            if (isIphone)
                torchSprite.CreateSprite("Torch Sprite", emptyObjectPrefab, 106, 112, 0, 0, 248, 92, 2, SpriteObject.Directions.None);
            if (isIpad)
                torchSprite.CreateSprite("Torch Sprite", emptyObjectPrefab, 222, 256, 0, 0, 517, 205, 2, SpriteObject.Directions.None);
            if (isIphone4)
                torchSprite.CreateSprite("Torch Sprite", emptyObjectPrefab, 222, 256, 0, 0, 517, 175, 2, SpriteObject.Directions.None);

            // Called once the title, stars and torch have all been created.
            smBackgroundEffects.SortDrawingOrder();

            // titleTextScale is a class field. The 80 passes of −0.025 apply 3, 2.975 and so on
            // down to 3 − 79×0.025 = 1.025, leaving the field at 1.0.
            titleTextScale = 3f;

            // Each pass waits at least 0.01 s, and WaitForSeconds resumes no earlier than a later
            // frame, so the shrink takes about 80 frames or 0.8 s, whichever is longer.
            for (tbepi = 0; tbepi < 80; tbepi++)
            {
                yield return new WaitForSeconds(0.01f);

                titleText.ScaleXY(titleTextScale, titleTextScale);

                titleTextScale -= 0.025f;

                // levelEnded is checked after each scale step. When it is set, the seven sprites
                // made so far are destroyed and the coroutine stops.
                if (levelEnded)
                {
                    starSprite1.DestroySprite();
                    starSprite2.DestroySprite();
                    starSprite3.DestroySprite();
                    starSprite4.DestroySprite();
                    starSprite5.DestroySprite();
                    torchSprite.DestroySprite();
                    titleText.DestroySprite();
                    yield break;
                }
            }

            smIconMap.SortDrawingOrder();

            // Returning here skips the flash and sparkles.
            if (levelEnded)
                yield break;

            // CreateFlash runs as a separate coroutine and is not awaited, so the sparkles below
            // are created in the same frame it starts.
            StartCoroutine(CreateFlash(1));

            // Sparkles do not set bDestructable, unlike the title, stars and torch. The iPhone4
            // and iPad argument sets differ only in the seventh and eighth arguments.
            SpriteObject sparkle1 = new SpriteObject();
            sparkle1.Init(this, smAlphaFade);
            if (isIphone)
                sparkle1.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 118, 8, 321, 175, 2, SpriteObject.Directions.None);
            if (isIphone4)
                sparkle1.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 140, 515, 2, SpriteObject.Directions.None);
            if (isIpad)
                sparkle1.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 172, 579, 2, SpriteObject.Directions.None);

            SpriteObject sparkle2 = new SpriteObject();
            sparkle2.Init(this, smAlphaFade);
            if (isIphone)
                sparkle2.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 118, 8, 116, 172, 2, SpriteObject.Directions.None);
            if (isIphone4)
                sparkle2.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 452, 463, 2, SpriteObject.Directions.None);
            if (isIpad)
                sparkle2.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 484, 527, 2, SpriteObject.Directions.None);

            SpriteObject sparkle3 = new SpriteObject();
            sparkle3.Init(this, smAlphaFade);
            if (isIphone)
                sparkle3.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 118, 8, 393, 276, 2, SpriteObject.Directions.None);
            if (isIphone4)
                sparkle3.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 767, 512, 2, SpriteObject.Directions.None);
            if (isIpad)
                sparkle3.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 799, 576, 2, SpriteObject.Directions.None);

            SpriteObject sparkle4 = new SpriteObject();
            sparkle4.Init(this, smAlphaFade);
            if (isIphone)
                sparkle4.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 118, 8, 228, 256, 2, SpriteObject.Directions.None);
            if (isIphone4)
                sparkle4.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 240, 321, 2, SpriteObject.Directions.None);
            if (isIpad)
                sparkle4.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 272, 385, 2, SpriteObject.Directions.None);

            SpriteObject sparkle5 = new SpriteObject();
            sparkle5.Init(this, smAlphaFade);
            if (isIphone)
                sparkle5.CreateSprite("sparkle", emptyObjectPrefab, 132, 132, 118, 8, 60, 272, 2, SpriteObject.Directions.None);
            if (isIphone4)
                sparkle5.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 642, 335, 2, SpriteObject.Directions.None);
            if (isIpad)
                sparkle5.CreateSprite("sparkle", emptyObjectPrefab, 256, 282, 286, 4, 674, 399, 2, SpriteObject.Directions.None);

            // tbei is an int compared with Mathf.Infinity, so the condition never becomes false;
            // only the levelEnded check below ends the loop.
            for (tbei = 0; tbei < Mathf.Infinity; tbei++)
            {
                yield return new WaitForSeconds(0.01f);

                // Mathf.PingPong(t, 0.5) rises from 0 to 0.5 and falls back, so each star and the
                // torch receive a RemoveAlpha value between 0.4 and 0.9. Dividing Time.time by 2
                // gives a 2 s cycle, and dividing by 3 gives a 3 s cycle.
                starSprite1.RemoveAlpha(Mathf.PingPong(Time.time / 2, 0.5f) + 0.4f);
                starSprite2.RemoveAlpha(Mathf.PingPong(Time.time / 3, 0.5f) + 0.4f);
                starSprite3.RemoveAlpha(Mathf.PingPong(Time.time / 2 + 1, 0.5f) + 0.4f);
                starSprite4.RemoveAlpha(Mathf.PingPong(Time.time / 3 - 1, 0.5f) + 0.4f);
                starSprite5.RemoveAlpha(Mathf.PingPong(Time.time / 2 - 1, 0.5f) + 0.4f);
                torchSprite.RemoveAlpha(Mathf.PingPong(Time.time / 3, 0.5f) + 0.4f);

                // Each sparkle turns 0.5 or 1 degree about z per pass and uses one PingPong value,
                // shifted down by half its length, for both RemoveAlpha and ScaleXY. For sparkle1,
                // PingPong(Time.time / 3, 0.5) − 0.25 spans −0.25 to 0.25 over a 3 s cycle, so the
                // scale passes through 0.
                sparkle1.trnMain.Rotate(0, 0, .5f);
                sparkle1.RemoveAlpha(Mathf.PingPong(Time.time / 3, 0.5f) - .25f);
                sparkle1.ScaleXY((Mathf.PingPong(Time.time / 3, 0.5f) - .25f), (Mathf.PingPong(Time.time / 3, 0.5f) - .25f));

                sparkle2.trnMain.Rotate(0, 0, 1f);
                // sparkle2 spans −0.3 to 0.3. With length 0.6 and time divided by 3, its cycle is
                // 3.6 s.
                sparkle2.RemoveAlpha(Mathf.PingPong(Time.time / 3, 0.6f) - .3f);
                sparkle2.ScaleXY((Mathf.PingPong(Time.time / 3, 0.6f) - .3f), (Mathf.PingPong(Time.time / 3, 0.6f) - .3f));

                sparkle3.trnMain.Rotate(0, 0, 1f);
                // sparkle3 has the widest range, −0.35 to 0.35. With length 0.7 and time divided
                // by 2, its cycle is 2.8 s.
                sparkle3.RemoveAlpha(Mathf.PingPong(Time.time / 2, 0.7f) - .35f);
                sparkle3.ScaleXY((Mathf.PingPong(Time.time / 2, 0.7f) - .35f), (Mathf.PingPong(Time.time / 2, 0.7f) - .35f));

                sparkle4.trnMain.Rotate(0, 0, .5f);
                // sparkle4 matches sparkle1's range, −0.25 to 0.25, but divides time by 2, so its
                // cycle is 2 s.
                sparkle4.RemoveAlpha(Mathf.PingPong(Time.time / 2, 0.5f) - .25f);
                sparkle4.ScaleXY((Mathf.PingPong(Time.time / 2, 0.5f) - .25f), (Mathf.PingPong(Time.time / 2, 0.5f) - .25f));

                sparkle5.trnMain.Rotate(0, 0, 1f);
                // sparkle5 uses the same formula as sparkle2, so the two stay in step on alpha and
                // scale, and they turn at the same 1 degree per pass.
                sparkle5.RemoveAlpha(Mathf.PingPong(Time.time / 3, 0.6f) - .3f);
                sparkle5.ScaleXY((Mathf.PingPong(Time.time / 3, 0.6f) - .3f), (Mathf.PingPong(Time.time / 3, 0.6f) - .3f));

                // When levelEnded is set, all twelve sprites this coroutine made (title, five
                // stars, torch and five sparkles) are destroyed before it stops.
                if (levelEnded)
                {
                    starSprite1.DestroySprite();
                    starSprite2.DestroySprite();
                    starSprite3.DestroySprite();
                    starSprite4.DestroySprite();
                    starSprite5.DestroySprite();
                    torchSprite.DestroySprite();
                    titleText.DestroySprite();

                    sparkle1.DestroySprite();
                    sparkle2.DestroySprite();
                    sparkle3.DestroySprite();
                    sparkle4.DestroySprite();
                    sparkle5.DestroySprite();
                    yield break;
                }
            }
        }
    }
}
