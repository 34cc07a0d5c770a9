/*
 * Builds whatever the current value of level calls for, through a long chain of separate if
 * blocks. Negative values set mouseState and start front-end coroutines (intros, splash, outro,
 * tap-next screens). Level 0 builds the title menu, and -1 to -3 fill uiButtons with one world's
 * level-select grid. Positive values build puzzles: some hand off to CreateTutorialEffects, and
 * the rest place pieces with CreateBox and CreatePairedBoxes or start the CreateSwingingRope and
 * CreateMovingPlatform coroutines. The tutorial sprite fields and tutorialArrow are cleared first,
 * and within this method only levels 11 and 38 set them again.
 */
using UnityEngine;

public partial class Main : MonoBehaviour
{
    /// <summary>
    /// Expects level to be set before the call. Each block tests level with its own if rather than
    /// else-if, so correctness rests on the tested values being distinct. Adding a second block for
    /// a value already handled would make both run, one after the other, in source order. A value
    /// that no block handles, such as 61 or -8, still clears the tutorial references and then
    /// returns with nothing built.
    /// </summary>
    private void CreateGameObjects()
    {
        // Grey at 0.7 in each colour channel, with alpha left at the Color default of 1. It is
        // assigned as hilightColor only to the numbered level buttons; the buttons labelled "-1"
        // and "-2" never receive it.
        Color color = new Color(0.7f, 0.7f, 0.7f);
        // Cleared before any branch runs, so a level that uses no hint sprites cannot pick up
        // references from the level built before it. Level 11 reassigns soTutorialSprite1 and
        // level 38 reassigns all three; every other value leaves them null as far as this method
        // is concerned.
        soTutorialSprite1 = null;
        soTutorialSprite2 = null;
        soTutorialSprite3 = null;
        // tutorialArrow stays null unless level 11 or level 38 is built with levelRetrys at least
        // 2 or 3 respectively, so any code that reads it must handle null.
        tutorialArrow = null;
        //Level screens
        if (level == -10)
        {
            // Levels -10, -20 and -30 run identical bodies: input set to MouseState.none and the
            // parameterless LevelSelectIntro coroutine. Any difference between the three intros
            // therefore has to come from state that coroutine reads, such as level itself.
            mouseState = MouseState.none;
            StartCoroutine(LevelSelectIntro());
        }
        if (level == -20)
        {
            mouseState = MouseState.none;
            StartCoroutine(LevelSelectIntro());
        }
        if (level == -30)
        {
            // Third copy of the same intro body. A change to how these intro screens start must be
            // repeated in all three branches to keep them the same.
            mouseState = MouseState.none;
            StartCoroutine(LevelSelectIntro());
        }
        if (level == -7)
        {
            // The outro at -7 is the only branch in this method that selects MouseState.gameLevel;
            // the positive puzzle levels below leave mouseState as it was.
            mouseState = MouseState.gameLevel;
            StartCoroutine(OutroEffects());
        }
        if (level == -6)
        {
            mouseState = MouseState.none;
            // StartCoroutine runs ShowSplashScreen up to its first yield and then returns, so this
            // method finishes while the splash sequence is still in progress. The same holds for
            // every coroutine started in this method.
            StartCoroutine(ShowSplashScreen());
        }
        if (level == -5)
        {
            mouseState = MouseState.tutorialScreen;
            // Levels -5 and -4 both switch input to MouseState.tutorialScreen but start different
            // coroutines: CreateTapNext here and IntroEffects for -4.
            StartCoroutine(CreateTapNext());
        }
        if (level == -4)
        {
            mouseState = MouseState.tutorialScreen;
            StartCoroutine(IntroEffects());
        }
        if (level == 0)
        {
            // Title menu: input goes to MouseState.menuScreen, the current music is stopped and
            // GameMusic.title is started with 0.8 as its second argument, then the background
            // effects coroutine begins.
            mouseState = MouseState.menuScreen;
            StopMusic();
            StartMusic(GameMusic.title, 0.8f);
            StartCoroutine(TitleBackgroundEffects());
            // Authentication is attempted at most once while isAuthenticated stays true. The flag
            // is set right after AuthenticateLocalPlayer is called, without waiting for or
            // checking any result. If crystal tests false the call is skipped and the flag stays
            // false, so the next return to the title menu tries again.
            if (!isAuthenticated && crystal)
            {
                crystal.AuthenticateLocalPlayer();
                isAuthenticated = true;
            }
        }
        // World level-select screens. The range covers exactly -1, -2 and -3, leaving -4 to -7 and
        // the -10 family to their own branches above. Each world lists its numbered buttons first,
        // then the buttons labelled "-1" and "-2", then calls CreateLocks and
        // DisplayParAndGemIcons.
        if (level <= -1 && level >= -3)
        {
            mouseState = MouseState.levelSelect;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On iOS player builds only, ResourcesUnload is queued by name to run 0.5 seconds
                // later through MonoBehaviour.Invoke, so it runs after the grid below has been
                // built. Renaming that method would break the string lookup without any compile
                // error.
                Invoke("ResourcesUnload", 0.5f);
            }
            // Only one case runs per call. Numbered buttons are appended in ascending level order,
            // so they sit together in uiButtons ahead of the same world's labelled buttons.
            switch (level)
            {
                // World 1: buttons "1" to "20", the "-1" button only once highestLevel reaches 20,
                // and the "-2" button always.
                case -1:
                    //World 1

                    ui = new UIButton();
                    // Each numbered button follows one recipe: Init with the smBackgrounds sheet
                    // and the level number as a string, then CreateNormal with seven values, then
                    // IncreaseMouseRect(0.3) on soNormal. Highlighting is enabled both in general
                    // and on click, the shared grey hilightColor is set, and the button is added
                    // to uiButtons. In every case here the soNormal calls come after CreateNormal.
                    ui.Init(this, smBackgrounds, "1");
                    // In world 1 the first two values are 30 and 42 for every numbered button, and
                    // the last is always 2. The third value steps by 29 per level with the fourth
                    // fixed at 320: level 1 gives 0, level 2 gives 29, up to level 17 at 16 × 29 =
                    // 464. Levels 18 to 20 start a new run with the fourth value 363 and the third
                    // at 1, 30 and 59. The six leading values are all multiplied by gameScale.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    0 * gameScale,
                    320 * gameScale,
                    95 * gameScale,
                    216 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    // This method only appends to uiButtons and never clears it; clearing the list
                    // before a rebuild is not done here.
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "2");
                    // Level 2: third value 29 = 1 × 29. The fifth and sixth values (136, 215)
                    // follow no fixed step. Across levels 1 to 7 the sixth stays between 212 and
                    // 216 while the fifth rises from 95 to 362.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    29 * gameScale,
                    320 * gameScale,
                    136 * gameScale,
                    215 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "3");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    58 * gameScale,
                    320 * gameScale,
                    181 * gameScale,
                    214 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "4");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    87 * gameScale,
                    320 * gameScale,
                    225 * gameScale,
                    212 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "5");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    116 * gameScale,
                    320 * gameScale,
                    270 * gameScale,
                    212 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "6");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    145 * gameScale,
                    320 * gameScale,
                    316 * gameScale,
                    212 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "7");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    174 * gameScale,
                    320 * gameScale,
                    362 * gameScale,
                    212 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "8");
                    // Level 8 breaks the first band: the sixth value drops from 212 to 146 and the
                    // fifth jumps from 362 at level 7 to 427. From here to level 13 the fifth
                    // value falls (427, 362, 298, 238, 178, 113) while the sixth stays between 139
                    // and 146.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    203 * gameScale,
                    320 * gameScale,
                    427 * gameScale,
                    146 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "9");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    232 * gameScale,
                    320 * gameScale,
                    362 * gameScale,
                    139 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "10");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    261 * gameScale,
                    320 * gameScale,
                    298 * gameScale,
                    140 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "11");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    290 * gameScale,
                    320 * gameScale,
                    238 * gameScale,
                    141 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "12");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    319 * gameScale,
                    320 * gameScale,
                    178 * gameScale,
                    142 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "13");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    348 * gameScale,
                    320 * gameScale,
                    113 * gameScale,
                    142 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "14");
                    // Level 14 opens the third band: the sixth value drops to 51. From here to
                    // level 20 it stays between 45 and 51 while the fifth rises again, from 92 to
                    // 408.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    377 * gameScale,
                    320 * gameScale,
                    92 * gameScale,
                    51 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "15");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    406 * gameScale,
                    320 * gameScale,
                    147 * gameScale,
                    47 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "16");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    435 * gameScale,
                    320 * gameScale,
                    204 * gameScale,
                    46 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "17");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    464 * gameScale,
                    320 * gameScale,
                    256 * gameScale,
                    46 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "18");
                    // Level 18 is the first button whose third and fourth values leave the 320
                    // run. The third wraps back to 1 and the fourth becomes 363, 43 more than 320;
                    // levels 19 and 20 keep that fourth value.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    1 * gameScale,
                    363 * gameScale,
                    315 * gameScale,
                    45 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "19");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    30 * gameScale,
                    363 * gameScale,
                    364 * gameScale,
                    47 * gameScale,
                     2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "20");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    59 * gameScale,
                    363 * gameScale,
                    408 * gameScale,
                    51 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    // The "-1" button exists only once highestLevel is 20 or more, the last
                    // numbered level of this world. Below that it is never created and never
                    // enters uiButtons.
                    if (highestLevel >= 20)
                    {
                        ui = new UIButton();
                        // The two device tests are separate ifs, not if/else. On isIphone the
                        // values are passed unscaled, with the fifth and sixth at 430 and 303.
                        if (isIphone)
                        {
                            ui.Init(this, smIconMap, "-1");
                            ui.CreateNormal(
                                100,
                                34,
                                924,
                                174,
                                430,
                                303,
                                0);
                        }
                        if (isIphone4 || isIpad)
                        {
                            // For iPhone4 and iPad the button is built from smIconMap2 instead of
                            // smIconMap, and its first two values are 198 and 66 instead of 100
                            // and 34. Only the fifth and sixth values, 430 and 303, are multiplied
                            // by gameScale; they equal the isIphone values exactly whenever
                            // gameScale is 1.
                            ui.Init(this, smIconMap2, "-1");
                            ui.CreateNormal(
                                198,
                                66,
                                1,
                                459,
                                430 * gameScale,
                                303 * gameScale,
                                0);
                        }
                        // Unlike the numbered buttons, this one gets no hilightColor.
                        // RemoveAlpha(0.2) is applied before IncreaseMouseRect(0.3), the same
                        // order used for every "-1" and "-2" button in this method.
                        ui.CanHighlight = true;
                        ui.HilightClick = true;
                        ui.soNormal.RemoveAlpha(0.2f);
                        ui.soNormal.IncreaseMouseRect(0.3f);
                        uiButtons.Add(ui);
                    }
                    ui = new UIButton();


                    // This button is initialised with smIconMap before the device test, so the
                    // iPhone4/iPad branch below also builds it from smIconMap. The "-1" button, by
                    // contrast, switches to smIconMap2 on those devices.
                    ui.Init(this, smIconMap, "-2");
                    if (isIphone)
                    {
                        // On isIphone the values are unscaled. The sixth value, 303, is shared
                        // with the "-1" button, while the fifth is 50 against its 430.
                        ui.CreateNormal(
                        100,
                        34,
                        921,
                        2,
                        50,
                        303,
                        0);
                    }
                    if (isIphone4 ||
                        isIpad)
                    {
                        // The iPhone4/iPad values 198 and 66 match those of the "-1" button, while
                        // the third and fourth (753, 3) differ from its (1, 459). The fifth and
                        // sixth are scaled by gameScale, as there.
                        ui.CreateNormal(
                            198,
                            66,
                            753,
                            3,
                            50 * gameScale,
                            303 * gameScale,
                            0);
                    }
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.soNormal.RemoveAlpha(0.2f);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    uiButtons.Add(ui);

                    // CreateLocks and DisplayParAndGemIcons run only after every button of the
                    // world, including the labelled ones, has been appended to uiButtons. Each
                    // world case ends with this same pair.
                    CreateLocks();
                    DisplayParAndGemIcons();
                    break;//End of world 1
                // World 2: buttons "21" to "40", then "-2", then "-1" once highestLevel reaches
                // 40. The two labelled buttons come in the reverse order of world 1, so their
                // positions in uiButtons differ between the worlds.
                case -2:
                    //World 2
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "21");
                    // World 2 uses 28 as the first value (30 in worlds 1 and 3) and starts the
                    // third value at 29 rather than 0. Level 21 gets 29 and level 36 gets 16 × 29
                    // = 464. Levels 37 to 40 then switch the fourth value to 362, with the third
                    // at 1, 29, 58 and 87.
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    29 * gameScale,
                    320 * gameScale,
                    61 * gameScale,
                    222 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "22");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    58 * gameScale,
                    320 * gameScale,
                    122 * gameScale,
                    220 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "23");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    87 * gameScale,
                    320 * gameScale,
                    194 * gameScale,
                    221 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "24");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    116 * gameScale,
                    320 * gameScale,
                    255 * gameScale,
                    220 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "25");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    145 * gameScale,
                    320 * gameScale,
                    316 * gameScale,
                    221 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "26");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    174 * gameScale,
                    320 * gameScale,
                    385 * gameScale,
                    222 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "27");
                    // Level 27 starts the second band of world 2: the sixth value drops from 222
                    // to 144 and stays between 142 and 144 up to level 32, while the fifth falls
                    // from 407 to 98.
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    203 * gameScale,
                    320 * gameScale,
                    407 * gameScale,
                    144 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "28");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    232 * gameScale,
                    320 * gameScale,
                    354 * gameScale,
                    144 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;

                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "29");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    261 * gameScale,
                    320 * gameScale,
                    285 * gameScale,
                    144 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "30");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    290 * gameScale,
                    320 * gameScale,
                    220 * gameScale,
                    142 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "31");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    319 * gameScale,
                    320 * gameScale,
                    161 * gameScale,
                    142 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "32");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    348 * gameScale,
                    320 * gameScale,
                    98 * gameScale,
                    142 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "33");
                    // From level 33 to level 40 the sixth value sits between 54 and 62 and the
                    // fifth climbs from 81 to 417.
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    377 * gameScale,
                    320 * gameScale,
                    81 * gameScale,
                    62 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "34");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    406 * gameScale,
                    320 * gameScale,
                    130 * gameScale,
                    58 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "35");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    435 * gameScale,
                    320 * gameScale,
                    177 * gameScale,
                    56 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "36");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    464 * gameScale,
                    320 * gameScale,
                    228 * gameScale,
                    56 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "37");
                    // Level 37 wraps the third value back to 1 and sets the fourth to 362, one
                    // less than the 363 of world 1's second run.
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    1 * gameScale,
                    362 * gameScale,
                    273 * gameScale,
                    54 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "38");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    29 * gameScale,
                    362 * gameScale,
                    320 * gameScale,
                    56 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "39");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    58 * gameScale,
                    362 * gameScale,
                    368 * gameScale,
                    56 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "40");
                    ui.CreateNormal(
                    28 * gameScale,
                    42 * gameScale,
                    87 * gameScale,
                    362 * gameScale,
                    417 * gameScale,
                    60 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();


                    // The "-2" button is built exactly as in world 1, including Init with
                    // smIconMap before the device test.
                    ui.Init(this, smIconMap, "-2");
                    if (isIphone)
                    {
                        ui.CreateNormal(
                        100,
                        34,
                        921,
                        2,
                        50,
                        303,
                        0);
                    }
                    if (isIphone4 ||
                        isIpad)
                    {
                        ui.CreateNormal(
                            198,
                            66,
                            753,
                            3,
                            50 * gameScale,
                            303 * gameScale,
                            0);
                    }
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.soNormal.RemoveAlpha(0.2f);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    uiButtons.Add(ui);

                    // Same gating as in world 1, but at highestLevel 40, the last level of this
                    // world.
                    if (highestLevel >= 40)
                    {
                        ui = new UIButton();
                        if (isIphone)
                        {
                            ui.Init(this, smIconMap, "-1");
                            ui.CreateNormal(
                                100,
                                34,
                                924,
                                174,
                                430,
                                303,
                                0);
                        }
                        if (isIphone4 || isIpad)
                        {
                            ui.Init(this, smIconMap2, "-1");
                            ui.CreateNormal(
                                198,
                                66,
                                1,
                                459,
                                430 * gameScale,
                                303 * gameScale,
                                0);
                        }
                        ui.CanHighlight = true;
                        ui.HilightClick = true;
                        ui.soNormal.RemoveAlpha(0.2f);
                        ui.soNormal.IncreaseMouseRect(0.3f);
                        uiButtons.Add(ui);
                    }
                    CreateLocks();
                    DisplayParAndGemIcons();
                    break;//End of world 2
                // World 3: buttons "41" to "60" and the "-2" button only. No "-1" button is
                // created for this world at any highestLevel.
                case -3:
                    //World 3
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "41");
                    // World 3 returns to 30 and 42 for the first two values and starts the third
                    // at 0. Level 41 gets 0 and level 56 gets 15 × 29 = 435. Levels 57 to 59 then
                    // use the fourth value 366, with the third at 0, 29 and 58.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    0 * gameScale,
                    320 * gameScale,
                    74 * gameScale,
                    239 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "42");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    29 * gameScale,
                    320 * gameScale,
                    133 * gameScale,
                    238 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "43");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    58 * gameScale,
                    320 * gameScale,
                    199 * gameScale,
                    236 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "44");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    87 * gameScale,
                    320 * gameScale,
                    255 * gameScale,
                    237 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "45");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    116 * gameScale,
                    320 * gameScale,
                    321 * gameScale,
                    239 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "46");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    145 * gameScale,
                    320 * gameScale,
                    385 * gameScale,
                    241 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "47");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    174 * gameScale,
                    320 * gameScale,
                    402 * gameScale,
                    151 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "48");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    203 * gameScale,
                    320 * gameScale,
                    337 * gameScale,
                    151 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "49");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    232 * gameScale,
                    320 * gameScale,
                    272 * gameScale,
                    148 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "50");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    261 * gameScale,
                    320 * gameScale,
                    214 * gameScale,
                    150 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "51");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    290 * gameScale,
                    320 * gameScale,
                    156 * gameScale,
                    150 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "52");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    319 * gameScale,
                    320 * gameScale,
                    93 * gameScale,
                    148 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "53");
                    // Level 53's sixth value, 88, lies between the second band of this world (148
                    // to 151) and the 37 to 62 range used by levels 54 to 60.
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    348 * gameScale,
                    320 * gameScale,
                    50 * gameScale,
                    88 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "54");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    377 * gameScale,
                    320 * gameScale,
                    95 * gameScale,
                    62 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);

                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "55");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    406 * gameScale,
                    320 * gameScale,
                    144 * gameScale,
                    41 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "56");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    435 * gameScale,
                    320 * gameScale,
                    193 * gameScale,
                    47 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "57");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    0 * gameScale,
                    366 * gameScale,
                    240 * gameScale,
                    39 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "58");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    29 * gameScale,
                    366 * gameScale,
                    285 * gameScale,
                    47 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    ui.Init(this, smBackgrounds, "59");
                    ui.CreateNormal(
                    30 * gameScale,
                    42 * gameScale,
                    58 * gameScale,
                    366 * gameScale,
                    333 * gameScale,
                    37 * gameScale,
                    2);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();
                    // Level 60 is built differently from the other numbered buttons. Its first two
                    // values are 136 and 100 instead of 30 and 42, IncreaseMouseRect is never
                    // called on it, and its CreateNormal values depend on the device flags.
                    ui.Init(this, smBackgrounds, "60");


                    if (isIphone)
                    {
                        // On isIphone all six leading values are multiplied by gameScale, the
                        // first four included.
                        ui.CreateNormal(
                        136 * gameScale,
                        100 * gameScale,
                        28 * gameScale,
                        411 * gameScale,
                        409 * gameScale,
                        59 * gameScale,
                        2);
                    }
                    if (isIpad ||
                        isIphone4)
                    {
                        // On iPad or iPhone4 the first four values are fixed numbers (272, 200,
                        // 78, 821) and only the fifth and sixth, 409 and 59, are scaled. Changing
                        // gameScale therefore moves those two values without changing the first
                        // four.
                        ui.CreateNormal(
                            272,
                            200,
                            78,
                            821,
                            409 * gameScale,
                            59 * gameScale,
                            2);
                    }
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.hilightColor = color;
                    uiButtons.Add(ui);
                    ui = new UIButton();

                    // World 3 adds the same "-2" button as the other worlds, straight after level
                    // 60.
                    ui.Init(this, smIconMap, "-2");
                    if (isIphone)
                    {
                        ui.CreateNormal(
                        100,
                        34,
                        921,
                        2,
                        50,
                        303,
                        0);
                    }
                    if (isIphone4 ||
                        isIpad)
                    {
                        ui.CreateNormal(
                            198,
                            66,
                            753,
                            3,
                            50 * gameScale,
                            303 * gameScale,
                            0);
                    }
                    ui.CanHighlight = true;
                    ui.HilightClick = true;
                    ui.soNormal.RemoveAlpha(0.2f);
                    ui.soNormal.IncreaseMouseRect(0.3f);
                    uiButtons.Add(ui);

                    // Closing calls for world 3, run after the "-2" button is in uiButtons.
                    CreateLocks();
                    DisplayParAndGemIcons();
                    break;// End of world 3
            }


        }


        //Tutorial levels
        if (level == 1)
        {
            // Levels 1 and 2 pass their own level number to CreateTutorialEffects, but elsewhere
            // the mapping differs: level 3 passes 7, level 4 passes 5, level 12 passes 4, level 13
            // passes 3 and level 21 passes 6. To change which tutorial a level shows, change this
            // argument, not the level test.
            CreateTutorialEffects(1);
        }
        if (level == 2)
        {
            CreateTutorialEffects(2);
        }
        if (level == 3)
        {
            // Level 3 uses tutorial effect 7, the highest number passed anywhere in this method.
            CreateTutorialEffects(7);
        }
        if (level == 4)
        {
            CreateTutorialEffects(5);
        }


        //Game levels
        if (level == 5)
        {
            // In the level comments, "the N line" means pieces whose second number after typeOfBox
            // is N, and "the N column" pieces whose first number is N. Level 5 is mirrored about
            // 240. The metal platforms at 108 and 372 satisfy 480 − 372 = 108, and the two blue
            // groups use 430/50, 380/100 and 400/80, each pair summing to 480.
            CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 108, 34, SpriteObject.Directions.None);
            CreateBox("Metal Platform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 372, 34, SpriteObject.Directions.None);

            // Each blue group has two boxes on the 74 line and three in one column at 124, 174 and
            // 224, a step of 50 in the second value.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 430, 74, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 380, 74, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 400, 124, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 400, 174, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 400, 224, SpriteObject.Directions.Down);

            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 50, 74, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 100, 74, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 80, 124, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 80, 174, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 80, 224, SpriteObject.Directions.Down);

            // Centre group on the 240 column: a small wood platform at 90, red boxes at 130 and
            // 180 (40 and 90 more), then the green box at 230.
            CreateBox("wood plat s", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 90, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 130, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 180, SpriteObject.Directions.Down);


            // The only piece in this level that passes the two trailing arguments, 0 and true;
            // every other call here uses the six-argument form.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 230, SpriteObject.Directions.Down, 0, true);

        }

        if (level == 6)
        {

            // CreateBox receives the prefab and typeOfBox separately, so the two can disagree.
            // Here the orange prefab is typed eLightRedBox, and the label string is a third,
            // independent value. Four such boxes form a 2 × 2 block, 50 apart in both values
            // (300/350 by 64/114).
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 300, 64, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 350, 64, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 350, 114, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 300, 114, SpriteObject.Directions.Down);

            // Four small wood platforms on the 24 line in two pairs 68 apart: 300 and 368 for the
            // orange block, 95 and 163 for the mixed group.
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 300, 24, SpriteObject.Directions.None);
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 368, 24, SpriteObject.Directions.None);
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 95, 24, SpriteObject.Directions.None);
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 163, 24, SpriteObject.Directions.None);

            // Mixed group on the 130 column, listed from the largest second value down: green 282,
            // red 228, blue 172, red 116. A red and a blue then sit at 103 and 157 (130 ± 27) on
            // the 60 line.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 130, 282, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 130, 228, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 130, 172, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 130, 116, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 103, 60, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 157, 60, SpriteObject.Directions.Down);

        }
        if (level == 7)
        {
            // Level 7 places the green ball first. The big wood platform at (240, 140) and the
            // plain one at (240, 70) pass Directions.Down, while the small platforms pass
            // Directions.None.
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 160, 190, SpriteObject.Directions.Down);
            CreateBox("woodPlatformB", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 240, 140, SpriteObject.Directions.Down);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 55, 120, SpriteObject.Directions.None);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 425, 100, SpriteObject.Directions.None);
            // Two grey boxes on the 35 line at 160 and 320 (240 ± 80); only the one at 160 passes
            // true.
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 160, 35, SpriteObject.Directions.None, 0, true);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 320, 35, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 70, SpriteObject.Directions.Down);

            // A small platform at (365, 220) with a blue box 40 more at 260, the same gap of 40
            // used between platform and red box in level 5.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 112, 265, SpriteObject.Directions.Down);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 365, 220, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 365, 260, SpriteObject.Directions.Down);
        }

        if (level == 8)
        {
            // The label "woodPlatform" is used here with the small-platform prefab and type.
            // Labels are mixed across calls, so search by prefab or typeOfBox rather than by label
            // string.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 70, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 395, 20, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 85, 20, SpriteObject.Directions.None);

            // Central 240 column: orange at 110 and red at 160, then two greens on the 210 line at
            // 215 and 265 (240 ± 25), then another orange at 270.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 240, 110, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 160, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 265, 210, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 215, 210, SpriteObject.Directions.Down);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 240, 270, SpriteObject.Directions.Down);
            // Blue boxes at 325 and 155 on the 260 line, 240 ± 85; the one at 325 passes true.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 325, 260, SpriteObject.Directions.Down, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 155, 260, SpriteObject.Directions.Down);


        }
        if (level == 9)
        {

            // The first value 490 is the largest in level 9. The wood platform at (380, 40) pairs
            // with the blue box (380, 80, true) and the red box (435, 80), both 40 more in the
            // second value.
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 490, 10, SpriteObject.Directions.None);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 320, 10, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 380, 40, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 380, 80, SpriteObject.Directions.Down, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 435, 80, SpriteObject.Directions.Down);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 105, 91, SpriteObject.Directions.None);
            // Big platform at (200, 120) with Down. The three boxes on the 158 line (320, 105 and
            // 180) have a second value 38 more than the platform's.
            CreateBox("woodPlatformB", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 200, 120, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 320, 158, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 105, 158, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 180, 158, SpriteObject.Directions.Down);

            // Upper group: a wood platform at (105, 198) and three green boxes 42 more on the 240
            // line, at 50, 105 and 160, 55 apart.
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 105, 198, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 105, 240, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 160, 240, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 50, 240, SpriteObject.Directions.Down);



        }
        if (level == 10)
        {
            // First call in the file to pass the trailing arguments 0 and false explicitly.
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 50, SpriteObject.Directions.None,0,false);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 375, 20, SpriteObject.Directions.None);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 445, 20, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 105, 80, SpriteObject.Directions.None);

            // Left cluster steps by 50 in the second value from 120 to 270: red at 100 and blue at
            // 150 on 120, then red 170, orange 220 and green 270, with first values drifting from
            // 140 to 160.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 100, 120, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 150, 120, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 140, 170, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 140, 220, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 160, 270, SpriteObject.Directions.Down);

            // Right cluster starts on the 92 line, 42 more than the 50 platform. Blue at 240 and
            // orange at 290 share that line, while red (245, 142) and green (264, 192) continue in
            // steps of 50.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 92, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 245, 142, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 264, 192, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 290, 92, SpriteObject.Directions.Down);
        }
        if (level == 11)
        {
            // Level 11: three small platforms on the 60 line at 240, 305 and 370, a step of 65.
            // All are labelled "woodPlatform" but built from the small prefab and type.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 60, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 305, 60, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 370, 60, SpriteObject.Directions.None);
            // Keeping the object CreateBox returns in soTutorialSprite1 gives other code a direct
            // reference to this one blue box.
            soTutorialSprite1 = CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 250, 100, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 255, 150, SpriteObject.Directions.Down, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 270, 200, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 300, 100, SpriteObject.Directions.Down);
            // showHint is reset to none on every build of level 11, so the hint is set only on
            // builds where the retry test below passes.
            showHint = ShowHint.none;
            // The hint arrow is created once levelRetrys is 2 or more. With 0 or 1 it is skipped
            // and tutorialArrow stays null from the reset at the top.
            if (levelRetrys >= 2)
            {
                tutorialArrow = new SpriteObject();
                // isIphone4 or isIpad draws the arrow from smGameObjects2. Everything else,
                // including a device with neither flag set, uses smBackgroundEffects.
                if (isIphone4 || isIpad)
                {
                    tutorialArrow.Init(this, smGameObjects2);

                }
                else
                {
                    tutorialArrow.Init(this, smBackgroundEffects);
                }
                showHint = ShowHint.level_11;
                // The first four numbers after the prefab (90, 52, 226, 319) are the same for both
                // arrows in this method. Only the next three change: 308, 134 and 2 here, 243, 270
                // and 10 in level 38.
                tutorialArrow.CreateMultiResSprite("tutorial arrow",
                        emptyObjectPrefab,
                       90,
                       52,
                       226,
                       319,
                       308,
                       134,
                       2,
                       SpriteObject.Directions.None
                       );
                // Rotate is applied after CreateMultiResSprite with 25 and true, identical to
                // level 38.
                tutorialArrow.Rotate(25, true);
                // Adding the arrow to gameBoxes puts it in the same list as the level pieces, so
                // anything that iterates or clears gameBoxes handles it too.
                gameBoxes.Add(tutorialArrow);
                // The bounce coroutine starts only after tutorialArrow already holds the new
                // arrow, so a coroutine that reads that field finds it set.
                StartCoroutine(TutorialArrowBounce());

            }
        }

        if (level == 12)
        {

            // Level 12 hands off to tutorial effect 4 and level 13 to effect 3, the reverse of
            // their level order.
            CreateTutorialEffects(4);
        }
        if (level == 13)
        {

            CreateTutorialEffects(3);

        }
        if (level == 14)
        {


            // Level 14 uses no CreateBox. The first call pairs two red boxes at (30, 50) with the
            // last argument true; the second pairs a green and a blue at (205, 250) with false.
            CreatePairedBoxes(typeOfBox.eRedBox, typeOfBox.eRedBox, redBoxPrefab, 30, 50, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eBlueBox, greenBoxPrefab, 205, 250, false);
            // Rope coroutine with a red ball at (410, 320) and the integers 0 and 200. Like the
            // platform coroutines below, it runs to its first yield now and finishes over later
            // frames.
            StartCoroutine(CreateSwingingRope(typeOfBox.eRedBall, 410, 320, 0, 200));

            // Four moving small platforms, all with the last argument true. The first two share 75
            // and 5; the others use 120/8 and 160/15, so the two numbers grow together.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 330, 180, 75, 5, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 230, 100, 75, 5, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 290, 140, 120, 8, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 250, 60, 160, 15, true));

        }
        if (level == 15)
        {
            // Level 15 is mirrored about 240. Small platforms sit at 125 and 355 (240 ± 115) with
            // blue boxes 36 more on the 51 line, greens at 130 and 350 on 136, and reds at 130 and
            // 350 on 220.
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 125, 15, SpriteObject.Directions.None);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 355, 15, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 125, 51, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 355, 51, SpriteObject.Directions.Down);
            // Big platform at (240, 100) with a blue box 36 more at 136, on the same line as the
            // two greens; the green at 130 is the one passing true.
            CreateBox("woodPlatformB", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 240, 100, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 136, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 130, 136, SpriteObject.Directions.Down, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 350, 136, SpriteObject.Directions.Down);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 135, 175, SpriteObject.Directions.Down);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 345, 175, SpriteObject.Directions.Down);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 130, 220, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 350, 220, SpriteObject.Directions.Down);
            // Unlike level 14's rope, this one carries a red box rather than a red ball and passes
            // 1 and 250 instead of 0 and 200.
            StartCoroutine(CreateSwingingRope(typeOfBox.eRedBox, 240, 340, 1, 250));

        }
        if (level == 16)
        {

            // Level 16: red boxes in the 50 column and orange boxes in the 390 column at 65, 115
            // and 165, steps of 50. Each column has a small platform at 25, and the red at 165
            // passes true.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 50, 65, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 390, 65, SpriteObject.Directions.Down);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 50, 115, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 390, 115, SpriteObject.Directions.Down);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 50, 165, SpriteObject.Directions.Down, 0, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 390, 165, SpriteObject.Directions.Down);


            CreateBox("woodPlatformB", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 220, 205, SpriteObject.Directions.Down);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 50, 25, SpriteObject.Directions.None);
            CreateBox("woodPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 390, 25, SpriteObject.Directions.None);

            // A green and light-red pair at (220, 270), 65 more than the big platform at (220,
            // 205).
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 220, 270, true);
            // Grey boxes at (450, 10) and (506, 80); 506 is the largest first value in this level.
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 450, 10, SpriteObject.Directions.None);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 506, 80, SpriteObject.Directions.None);
        }
        if (level == 17)
        {
            // Level 17 is a cross of five pairs around (240, 160). The pairs on the 240 column at
            // 105 and 215 are 55 away, and the side pairs at 163 and 318 are 77 and 78 away. The
            // last argument is false on the 240 column and true for the side pairs; the centre
            // uses the green prefab, the others the red.
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eBlueBox, greenBoxPrefab, 240, 160, false);
            CreatePairedBoxes(typeOfBox.eBlueBox, typeOfBox.eRedBox, redBoxPrefab, 240, 215, false);
            CreatePairedBoxes(typeOfBox.eBlueBox, typeOfBox.eRedBox, redBoxPrefab, 318, 160, true);
            CreatePairedBoxes(typeOfBox.eBlueBox, typeOfBox.eRedBox, redBoxPrefab, 240, 105, false);
            CreatePairedBoxes(typeOfBox.eBlueBox, typeOfBox.eRedBox, redBoxPrefab, 163, 160, true);
        }
        if (level == 18)
        {
            // winTime is set only by some levels; a level without such a line leaves winTime as
            // this method found it. Level 18 uses 2.5, the lowest value set anywhere here.
            winTime = 2.5f;
            // A blue ball built from the green-ball prefab with eBlueBall. Every ball created
            // through CreateBox in this method uses greenBallPrefab, so the colour is carried only
            // by typeOfBox.
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 76, 260, SpriteObject.Directions.Down);

            // Eight wood boxes in a straight descent: the first value steps by 50 from 50 to 400
            // while the second drops by 10, from 200 to 130.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 50, 200, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 100, 190, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 150, 180, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 200, 170, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 250, 160, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 300, 150, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 350, 140, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, 130, SpriteObject.Directions.None);
            

            // A metal box at (70, 70) heads a row of seven red boxes on the 70 line, 120 to 420 in
            // steps of 50, all with Left; the middle one at 270 passes true.
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 70, 70, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 120, 70, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 170, 70, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 220, 70, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 270, 70, SpriteObject.Directions.Left, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 320, 70, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 370, 70, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 420, 70, SpriteObject.Directions.Left);
        }
        if (level == 19)
        {
            // Level 19 sets winTime to 3.5. Several calls here give a blue-box prefab a different
            // typeOfBox (eWoodBox, or eLightRedBox at 340, 233), so the prefab alone does not
            // identify a piece's kind.
            winTime = 3.5f;
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 180, 95, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eWoodBox, 110, 205, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 110, 255, SpriteObject.Directions.Down);
            // The only red box with Right in this level, passing true, 50 less in the first value
            // than the grey box at (180, 95) on the same line.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 130, 95, SpriteObject.Directions.Right, 0, true);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 320, 75, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eWoodBox, 320, 125, SpriteObject.Directions.None);
            // A red box with Up at (325, 25), 50 below in the second value the grey and blue
            // pieces at 75 and 125 in the 320 column.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 325, 25, SpriteObject.Directions.Up);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 340, 182, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 390, 182, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eWoodBox, 180, 145, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eLightRedBox, 340, 233, SpriteObject.Directions.Down);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 200, 245, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 200, 295, SpriteObject.Directions.None);
        }
        if (level == 20)
        {
            // Level 20: wood box at (240, 30), metal platform 40 more at 70, green box 40 more
            // again at 110 with true. Two green/light-red pairs sit at 165 and 315 (240 ± 75) on
            // the 235 line.
            winTime = 4.0f;
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 240, 70, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 30, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 110, SpriteObject.Directions.Down, 0, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 315, 235, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 165, 235, true);
        }
        if (level == 21)
        {

            // Level 21 hands off to tutorial effect 6.
            CreateTutorialEffects(6);
        }
        if (level == 22)
        {
            // Level 22: the pieces labelled "eGreyBox" use the wood-box prefab typed eGreyBox, at
            // 25 and 455 on the 25 line (480 − 455 = 25).
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 25, 25, SpriteObject.Directions.None, 0, true);
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 455, 25, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 175, 25, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 125, 25, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 75, 25, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 455, 75, SpriteObject.Directions.Down);
            // Wood boxes form a plus shape: 75, 240 and 405 on the 180 line (240 ± 165), plus the
            // 240 column at 75 and 245. Only the one at 75 on the 180 line passes true.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 180, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 405, 180, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 75, 180, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 75, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 245, SpriteObject.Directions.None);
            // Four orange boxes, one per direction: (455, 181) Left, (25, 179) Right, (241, 25) Up
            // and (239, 295) Down. Each is a unit off 240 or 180.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 455, 181, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 25, 179, SpriteObject.Directions.Right);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 241, 25, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 239, 295, SpriteObject.Directions.Down);
        }
        if (level == 23)
        {
            // Level 23: the wood platform passes Right, 90 and false. It is the first call in the
            // file with a nonzero seventh argument.
            CreateBox("wood Platform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 160, SpriteObject.Directions.Right, 90, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 280, 235, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 280, 85, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 330, 85, SpriteObject.Directions.Left);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 430, 85, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 430, 35, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 380, 35, SpriteObject.Directions.None);
            // Green ball at (200, 235), 80 less in the first value than the wood box at (280,
            // 235).
            CreateBox("green ball", greenBallPrefab, typeOfBox.eGreenBall, 200, 235, SpriteObject.Directions.Right);
            // Two pairs with true, both from redBoxPrefab: red/red at (410, 210) and
            // light-red/light-red at (60, 175).
            CreatePairedBoxes(typeOfBox.eRedBox, typeOfBox.eRedBox, redBoxPrefab, 410, 210, true);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eLightRedBox, redBoxPrefab, 60, 175, true);
        }

        if (level == 24)
        {
            // Level 24: two wood platforms with Right and 90, at (90, 130) and (250, 190).
            CreateBox("wood Platform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 90, 130, SpriteObject.Directions.Right, 90, false);
            CreateBox("wood Platform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 250, 190, SpriteObject.Directions.Right, 90, false);
            
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 130, 205, SpriteObject.Directions.None, 0, true);
            // Labelled "woodbox" and built from woodBoxPrefab, but typed eGreyBox; the piece at
            // (300, 265) does the same.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eGreyBox, 130, 55, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eGreyBox, 300, 265, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 300, 115, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 455, 250, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 455, 25, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 250, 315, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 80, 5, SpriteObject.Directions.None);
            // In the 455 column, green boxes at 200 with Up and at 75 with Down and true, between
            // grey boxes at 250 and 25.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 455, 200, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 455, 75, SpriteObject.Directions.Down, 0, true);

            // Red balls from greenBallPrefab at (210, 265) and (30, 55), both with Right.
            CreateBox("red ball", greenBallPrefab, typeOfBox.eRedBall, 210, 265, SpriteObject.Directions.Right);
            CreateBox("red ball", greenBallPrefab, typeOfBox.eRedBall, 30, 55, SpriteObject.Directions.Right);
        }
        if (level == 25)
        {
            // Level 25 is point-symmetric about (240, 160): most pieces have a partner at (480 −
            // a, 320 − b) with the opposite direction. For example, blue (290, 260) Up pairs with
            // (190, 60) Down, and green (290, 210) Up pairs with (190, 110) Down.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 160, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 210, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 110, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 260, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 60, SpriteObject.Directions.Down);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 290, 160, SpriteObject.Directions.None);
            // On the 160 line the right side runs wood 290, then orange 345 and blues 395 and 445
            // with Left, true on 345 and 445. The left side has the same sequence with Right and
            // no true.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 345, 160, SpriteObject.Directions.Left, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 395, 160, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 445, 160, SpriteObject.Directions.Left, 0, true);

            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 300, SpriteObject.Directions.None, 0, false);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 20, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 190, 160, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 140, 160, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 90, 160, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 40, 160, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 290, 260, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 190, 60, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 290, 210, SpriteObject.Directions.Up, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 110, SpriteObject.Directions.Down);
        }
        if (level == 26)
        {
            // Level 26: metal box at (240, 160) with true. The pairs at 270 and 50 (160 ± 110)
            // swap their type order: red/light-red at 270, light-red/red at 50.
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 240, 160, SpriteObject.Directions.None, 0, true);

            CreatePairedBoxes(typeOfBox.eRedBox, typeOfBox.eLightRedBox, redBoxPrefab, 240, 270, true);
            // Wood boxes at (400, 210) and (80, 110) are point-symmetric about (240, 160), since
            // 480 − 400 = 80 and 320 − 210 = 110. The red boxes 50 beyond each, at 450 and 30,
            // carry Left and Right.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, 210, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 80, 110, SpriteObject.Directions.None);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eRedBox, redBoxPrefab, 240, 50, true);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 450, 210, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 30, 110, SpriteObject.Directions.Right);

        }

        if (level == 27)
        {
            // Level 27: a piece typed eMetalPlatform but built from woodPlatformPrefab; levels 29
            // and 60 repeat this combination.
            CreateBox("metalPlatform", woodPlatformPrefab, typeOfBox.eMetalPlatform, 140, 230, SpriteObject.Directions.Down);
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 215, 160, SpriteObject.Directions.None, 0, true);
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 65, 190, SpriteObject.Directions.None);
            // Orange box and red ball on the 280 line at 215 and 140, sharing first values with
            // the metal box (215, 160) and the platform (140, 230).
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 215, 280, SpriteObject.Directions.Down);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 140, 280, SpriteObject.Directions.Down);

            // Wood box at (400, 110) with true and a red box 50 more at 450 with Left. The lower
            // wood box at (400, 30) has a green 50 less at 350 with Right.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, 110, SpriteObject.Directions.None, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 450, 110, SpriteObject.Directions.Left);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, 30, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 350, 30, SpriteObject.Directions.Right);

        }
        if (level == 28)
        {
            // Level 28 sets winTime 3.5. Green boxes at (430, 127) with Left and (50, 133) with
            // Right.
            winTime = 3.5f;
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 430, 127, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 50, 133, SpriteObject.Directions.Right);

            CreateBox("metalplatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 240, 260, SpriteObject.Directions.Down);
            // Labelled "goldBox" but built from greenBoxPrefab as an eGreenBox, 50 more than the
            // metal platform at (240, 260), with true.
            CreateBox("goldBox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 310, SpriteObject.Directions.Down, 0, true);

            // Wood platforms at 230 and 25 in the 240 column. The oranges at 190 and 290 (240 ±
            // 50) share the 310 line with the green box.
            CreateBox("woodplatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 230, SpriteObject.Directions.None);
            CreateBox("woodplatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 25, SpriteObject.Directions.None);

            CreateBox("orangeBox", orangeBoxPrefab, typeOfBox.eLightRedBox, 290, 310, SpriteObject.Directions.Down);
            CreateBox("orangeBox", orangeBoxPrefab, typeOfBox.eLightRedBox, 190, 310, SpriteObject.Directions.Down);
        }
        if (level == 29)
        {
            // Level 29 sets winTime 4.0 and places a green ball at (120, 280), followed by another
            // eMetalPlatform built from woodPlatformPrefab at (210, 230).
            winTime = 4.0f;
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 120, 280, SpriteObject.Directions.Down);
            CreateBox("metalPlatform", woodPlatformPrefab, typeOfBox.eMetalPlatform, 210, 230, SpriteObject.Directions.Down);
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 110, 190, SpriteObject.Directions.None, 0, true);
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 300, 160, SpriteObject.Directions.None);
            // Big wood platform at (210, 80), in the same 210 column as the metal platform at 230.
            CreateBox("woodPlatformB", woodPlatformBPrefab, typeOfBox.eWoodPlatformB, 210, 80, SpriteObject.Directions.Down);

            // Wood boxes at (380, 30), (40, 10) and (440, 80), the last with true. The red box at
            // (440, 30) has Up, 50 less than the flagged wood box; the green at (40, 120) has
            // Down.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 380, 30, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 40, 10, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 440, 80, SpriteObject.Directions.None, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 440, 30, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 40, 120, SpriteObject.Directions.Down);
        }
        if (level == 30)
        {
            // Level 30 sets winTime 3.5. In the 340 column: metal box at 125, wood platform 40
            // more at 165 and orange 45 more at 210, with the blue at 75 (Up, true).
            winTime = 3.5f;
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 340, 125, SpriteObject.Directions.None);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 340, 165, SpriteObject.Directions.Down);

            // Two pairs on the 270 line at 240 and 165, 75 apart, both with true.
            CreatePairedBoxes(typeOfBox.eRedBox, typeOfBox.eLightRedBox, redBoxPrefab, 240, 270, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, redBoxPrefab, 165, 270, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 340, 210, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 340, 75, SpriteObject.Directions.Up, 0, true);

            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 270, 30, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, 30, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 120, 80, SpriteObject.Directions.Down);
            // Labelled "bluebox" with the blue prefab but typed eLightRedBox, and passing true.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eLightRedBox, 60, 80, SpriteObject.Directions.Down, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 85, 130, SpriteObject.Directions.Down);
        }
        if (level == 31)
        {
            // Level 31: the wood platform passes −5 as the seventh argument, the first negative
            // value for it in the file.
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 110, 200, SpriteObject.Directions.None, -5, false);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 40, 250, SpriteObject.Directions.Down);
            // Grey boxes at 35 and 445 on the 30 line (480 − 445 = 35), with blue boxes 50 more at
            // 80 in both columns.
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 35, 30, SpriteObject.Directions.None,0,false);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 445, 30, SpriteObject.Directions.None,0,false);

            // Green rows on the 30 line: 90, 140 and 190 with Left, 390, 340 and 290 with Right,
            // mirror pairs summing to 480. true is on 140 and its mirror 340.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 90, 30, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, 30, SpriteObject.Directions.Left, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 30, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 390, 30, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 340, 30, SpriteObject.Directions.Right, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 290, 30, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 35, 80, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 445, 80, SpriteObject.Directions.Down);
        }
        if (level == 32)
        {
            // Level 32 sets winTime 3.5. Wood boxes in the 150 column at 100, 150 and 200, the one
            // at 200 with true.
            winTime = 3.5f;
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 150, 200, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 150, 150, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 150, 100, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 80, 250, SpriteObject.Directions.None);

            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 30, 250, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 150, 250, SpriteObject.Directions.Down);

            // Grey boxes at 30 and 450 instead of level 31's 35 and 445, with the trailing 0 and
            // false written out.
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 30, 30, SpriteObject.Directions.None, 0, false);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 450, 30, SpriteObject.Directions.None, 0, false);

            // Same green rows as level 31, but true is on 190 and 390, which are not mirror
            // partners (480 − 190 = 290).
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 90, 30, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, 30, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 30, SpriteObject.Directions.Left, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 390, 30, SpriteObject.Directions.Right, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 340, 30, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 290, 30, SpriteObject.Directions.Right);



            // Wood box at (320, 150) and a green box 50 more at 370 with Left.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 320, 150, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 370, 150, SpriteObject.Directions.Left);

        }

        if (level == 33)
        {
            // Level 33: five pieces labelled "eGreyBox" from the wood prefab typed eGreyBox. Three
            // are on the 25 line at 85, 135 and 185; two are on the 75 line at 75 and 195, the one
            // at 195 with true.
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 85, 25, SpriteObject.Directions.None);
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 135, 25, SpriteObject.Directions.None);
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 185, 25, SpriteObject.Directions.None);
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 75, 75, SpriteObject.Directions.None);
            CreateBox("eGreyBox", woodBoxPrefab, typeOfBox.eGreyBox, 195, 75, SpriteObject.Directions.None, 0, true);
            // Red box with Down and true, 50 more than the grey at (75, 75).
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 75, 125, SpriteObject.Directions.Down, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 320, 200, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 320, 250, SpriteObject.Directions.Down);


            // On the 200 line, the wood box at 320 has oranges either side, 370 Left and 270 Right
            // with true, and blue boxes further out at 420 and 220.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 370, 200, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 420, 200, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 270, 200, SpriteObject.Directions.Right, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 220, 200, SpriteObject.Directions.Right);
        }
        if (level == 34)
        {
            // Level 34: red box at (160, 290) with Down and a wood box 50 less at 240.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 160, 290, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 160, 240, SpriteObject.Directions.None);

            // Row on the 30 line: green 160 with Right and true, grey 210, wood 260. The 260
            // column continues with wood at 80 and green at 130.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 160, 30, SpriteObject.Directions.Right, 0, true);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 210, 30, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 260, 30, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 260, 80, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 260, 130, SpriteObject.Directions.Down);
            // Wood box (350, 130) with true and a red box 50 more at 400 with Left. The blue box
            // at (240, 180) has Down.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 350, 130, SpriteObject.Directions.None, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 400, 130, SpriteObject.Directions.Left);


            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 180, SpriteObject.Directions.Down);
        }
        if (level == 35)
        {
            // Level 35 sets winTime 4.0. Two metalPlatformB pieces in the 240 column at 65 (Up)
            // and 255 (Down), 160 ± 95, with explicit 0 and false.
            winTime = 4.0f;
            CreateBox("metalPlatformB", metalPlatformBPrefab, typeOfBox.eMetalPlatformB, 240, 65, SpriteObject.Directions.Up, 0, false);
            CreateBox("metalPlatformB", metalPlatformBPrefab, typeOfBox.eMetalPlatformB, 240, 255, SpriteObject.Directions.Down, 0, false);
            // Wood boxes in the 410 column at 109, 160 and 211 (51 apart), passing 0 and stopping
            // there. In the 110 column the boxes at 211 and 109 pass 0 and true.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 410, 160, SpriteObject.Directions.None,0);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 410, 211, SpriteObject.Directions.None, 0);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 410, 109, SpriteObject.Directions.None, 0);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 110, 211, SpriteObject.Directions.None, 0,true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 110, 109, SpriteObject.Directions.None, 0,true);
            
            // Green boxes in the 60 column on all three lines, then a row of red boxes on the 160
            // line from 110 to 360 in steps of 50, every one with Right.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 60, 210, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 60, 110, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 60, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 160, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 210, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 260, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 310, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 360, 160, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 110, 160, SpriteObject.Directions.Right);

            // Blue boxes at 90, 190 and 290 on the 290 line with Down and on the 30 line with Up,
            // 160 ± 130.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 290, 290, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 190, 290, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 90, 290, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 290, 30, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 190, 30, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 90, 30, SpriteObject.Directions.Up);



            // Oranges in the 360 column on the 211 and 109 lines with Right, 50 less than the wood
            // boxes at 410 on the same lines.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 360, 211, SpriteObject.Directions.Right);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 360, 109, SpriteObject.Directions.Right);


        }
        if (level == 36)
        {

            // Level 36: three wood boxes on the 160 line at 80, 240 and 400, 160 apart, all three
            // passing true.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 160, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, 160, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 80, 160, SpriteObject.Directions.None, 0, true);

            // Red boxes 50 beyond each wood box: (240, 210) Down, (450, 160) Left and (30, 160)
            // Right.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 210, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 450, 160, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 30, 160, SpriteObject.Directions.Right);

            // Pieces on the 30 line: grey 30 with red 80 (Left), and grey 450 with green 400
            // (Right).
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 30, 30, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 80, 30, SpriteObject.Directions.Left);

            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 450, 30, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 400, 30, SpriteObject.Directions.Right);
        }
        if (level == 37)
        {
            // Level 37: two staircases of nine wood boxes each. The first value runs 40 to 440 in
            // steps of 50, and the second falls 10 per step, 250 to 170 and 130 to 50. true is set
            // on 90 and 390 of the upper one and 240 of the lower.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 40, 250, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, 240, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 230, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 190, 220, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 210, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 290, 200, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 190, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 390, 180, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 440, 170, SpriteObject.Directions.None);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 40, 130, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, 120, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 110, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 190, 100, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 90, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 290, 80, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 70, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 390, 60, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 440, 50, SpriteObject.Directions.None);

            // Blue boxes alternate Up and Down across the stair columns. The Up ones fall 20 per
            // 100 in the first value (80, 60, 40, 20, 0), matching the staircase slope of 10 per
            // 50.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 40, 80, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 90, 290, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 140, 60, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 190, 270, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 40, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 290, 250, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 340, 20, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 390, 230, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 440, 0, SpriteObject.Directions.Up);

            // Each ball's pair equals one of the first four upper-stair boxes plus 26 and minus
            // 50: (40, 250) gives (66, 200), (90, 240) gives (116, 190). One green ball, then
            // three red, all from greenBallPrefab.
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 66, 200, SpriteObject.Directions.Down);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 116, 190, SpriteObject.Directions.Down);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 166, 180, SpriteObject.Directions.Down);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 216, 170, SpriteObject.Directions.Down);
        }
        if (level == 38)
        {
            // Level 38 uses first values far outside the 0 to 480 spread of most levels: the pair
            // at 660, boxes at 668 and 718, and a red/wood pair at −200 and −150.
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eRedBox, redBoxPrefab, 660, 205, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 718, 75, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 668, 75, SpriteObject.Directions.None);
            // The TT suffixes change only the label strings; nothing in this method reads them
            // back.
            CreateBox("orangeboxTT1", orangeBoxPrefab, typeOfBox.eLightRedBox, 668, 125, SpriteObject.Directions.Down);
            CreateBox("orangeboxTT2", orangeBoxPrefab, typeOfBox.eLightRedBox, 718, 25, SpriteObject.Directions.Up);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, -200, 180, SpriteObject.Directions.Right, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, -150, 180, SpriteObject.Directions.None);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 245, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 295, SpriteObject.Directions.Down);
            // The three hint references are filled in creation order 1, 3, 2. soTutorialSprite1 is
            // the wood box at (190, 245), soTutorialSprite3 the wood box at (190, 180), and
            // soTutorialSprite2 the orange box at (140, 80) with Left.
            soTutorialSprite1 = CreateBox("woodboxTT1", woodBoxPrefab, typeOfBox.eWoodBox, 190, 245, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 295, SpriteObject.Directions.Down);

            soTutorialSprite3=CreateBox("woodboxTT2", woodBoxPrefab, typeOfBox.eWoodBox, 190, 180, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 180, SpriteObject.Directions.Left);

            CreateBox("woodboxTT3", woodBoxPrefab, typeOfBox.eWoodBox, 90, 80, SpriteObject.Directions.None);
            CreateBox("woodboxTT4", woodBoxPrefab, typeOfBox.eWoodBox, 40, 80, SpriteObject.Directions.None);
            CreateBox("woodboxTT6", woodBoxPrefab, typeOfBox.eWoodBox, 90, 29, SpriteObject.Directions.None);

            soTutorialSprite2=CreateBox("orangeTT3", orangeBoxPrefab, typeOfBox.eLightRedBox, 140, 80, SpriteObject.Directions.Left);
            CreateBox("orangeTT4", orangeBoxPrefab, typeOfBox.eLightRedBox, 40, 29, SpriteObject.Directions.Right);
            // showHint is cleared on every build, as in level 11, and only the retry test below
            // sets it to level_38.
            showHint = ShowHint.none;

            // Level 38 needs one more retry than level 11: levelRetrys must reach 3 before the
            // arrow and the level_38 hint appear.
            if (levelRetrys >= 3)
            {
                tutorialArrow = new SpriteObject();
                if (isIphone4 || isIpad)
                {
                    tutorialArrow.Init(this, smGameObjects2);

                }
                else
                {
                    tutorialArrow.Init(this, smBackgroundEffects);
                }
                showHint = ShowHint.level_38;
                // Same sheet choice and first four numbers as level 11's arrow; the next three are
                // 243, 270 and 10 instead of 308, 134 and 2.
                tutorialArrow.CreateMultiResSprite("tutorial arrow",
                        emptyObjectPrefab,
                       90,
                       52,
                       226,
                       319,
                       243,
                       270,
                       10,
                       SpriteObject.Directions.None
                       );
                tutorialArrow.Rotate(25, true);
                gameBoxes.Add(tutorialArrow);
                StartCoroutine(TutorialArrowBounce());

            }
        }
        if (level == 39)
        {
            // Level 39 sets winTime 5.0, the highest value set here, shared with levels 44 and 53.
            winTime = 5.0f;
            // The only CreatePairedBoxes call that passes two prefabs: redBoxPrefab for the
            // light-red box and greenBallPrefab for the green ball, at (−220, 190).
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eGreenBall, redBoxPrefab, greenBallPrefab, -220, 190, false);
            // Labelled "large plat", built from metalPlatformBPrefab but typed eWoodPlatformB, at
            // (−100, 160) with Right.
            CreateBox("large plat", metalPlatformBPrefab, typeOfBox.eWoodPlatformB, -100, 160, SpriteObject.Directions.Right);
            
            // Wood boxes in five columns at −60, 70, 200, 330 and 460, 130 apart, each on both the
            // 25 and 290 lines. true is on 70 and 330 of the 25 line.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, -60, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, -60, 290, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 70, 25, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 70, 290, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 200, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 200, 290, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 330, 25, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 330, 290, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 460, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 460, 290, SpriteObject.Directions.None);
            

            // Three boxes labelled "metalBox" come from greenBoxPrefab typed eGreyBox, with 35 and
            // false, at first values from 607 to 662. The red box at (654, 173) also passes 35.
            CreateBox("metalBox", greenBoxPrefab, typeOfBox.eGreyBox, 607, 25, SpriteObject.Directions.None,35,false);
            CreateBox("metalBox", greenBoxPrefab, typeOfBox.eGreyBox, 662, 119, SpriteObject.Directions.None,35,false);
            CreateBox("metalBox", greenBoxPrefab, typeOfBox.eGreyBox, 647, 54, SpriteObject.Directions.None,35,false);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 654, 173, SpriteObject.Directions.Down,35,false);
        }
        if (level == 40)
        {
            // Level 40: wood box (470, 75) with true and a blue box 50 less at 25 with Up. A
            // green/red pair sits at (445, 125), 50 more than the wood box.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 470, 75, SpriteObject.Directions.None, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 470, 25, SpriteObject.Directions.Up);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eRedBox, redBoxPrefab, 445, 125, false);
            // Wood box at (570, 25) with true, then three orange boxes at 620, 670 and 720 with
            // Left, in steps of 50.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 570, 25, SpriteObject.Directions.None, 0, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 620, 25, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 670, 25, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 720, 25, SpriteObject.Directions.Left);

            // At negative first values: a wood box at (−250, 125), a piece labelled "seesaw" from
            // metalPlatformBPrefab typed eWoodPlatformB with Left and 90, and red boxes at (−172,
            // 300) and (−172, 0).
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, -250, 125, SpriteObject.Directions.None);
            CreateBox("seesaw", metalPlatformBPrefab, typeOfBox.eWoodPlatformB, -212, 125, SpriteObject.Directions.Left,90,false);
            CreateBox("red box", redBoxPrefab, typeOfBox.eRedBox, -172, 300, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, -172, 0, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 200, 215, SpriteObject.Directions.Down, 0, true);
            // Two moving pieces typed eGreyBox but built from woodBoxPrefab, on the 160 line at
            // 200 and 350, both with 80, 10 and false. The moving platforms in level 14 all pass
            // true.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eGreyBox, woodBoxPrefab, 200, 160, 80, 10, false));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eGreyBox, woodBoxPrefab, 350, 160, 80, 10, false));

        }
        if (level == 41)
        {
            // Level 41 repeats one row on the 300, 100 and −100 lines, 200 apart. Each row has
            // wood boxes at 90 and 405, greens at 140 and 190 with Left, and greens at 305 and 355
            // with Right.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, 300, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 405, 300, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, 300, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 300, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 355, 300, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 305, 300, SpriteObject.Directions.Right);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, 100, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 405, 100, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, 100, SpriteObject.Directions.Left);
            // On the 100 row true goes to the green at 190; on the −100 row, to the green at 355.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, 100, SpriteObject.Directions.Left,0,true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 355, 100, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 305, 100, SpriteObject.Directions.Right);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 90, -100, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 405, -100, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, -100, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, -100, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 355, -100, SpriteObject.Directions.Right,0,true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 305, -100, SpriteObject.Directions.Right);
            // Metal box at (40, 350), 50 more than the 300 row.
            CreateBox("metalbox", greyBoxPrefab, typeOfBox.eGreyBox, 40, 350, SpriteObject.Directions.None);
            
            // The rope starts at 530, the largest second value in this level, with a red ball and
            // the integers 1 and 200.
            StartCoroutine(CreateSwingingRope(typeOfBox.eRedBall, 165, 530, 1, 200));
        }
        if (level == 42)
        {
            // Level 42 sets winTime 3.5. Six pairs, all from greenBoxPrefab: two in the 240 column
            // at 195 and 145 with false, and four on the 170 line at 105, 160, 320 and 375 with
            // true.
            winTime = 3.5f;
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eLightRedBox, greenBoxPrefab, 240, 195, false);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eGreenBox, greenBoxPrefab, 240, 145, false);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eGreenBox, greenBoxPrefab, 320, 170, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 160, 170, true);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eGreenBox, greenBoxPrefab, 105, 170, true);
            CreatePairedBoxes(typeOfBox.eGreenBox, typeOfBox.eLightRedBox, greenBoxPrefab, 375, 170, true);


            // Moving small platforms in the 240 column at 305 and 0, both with 130, 7 and true.
            // Moving wood boxes on the 160 line at 475 and 5 (480 − 475 = 5), both with 100, 7 and
            // false.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 240, 305, 130, 7, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 240, 0, 130, 7, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 475, 160, 100, 7, false));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 5, 160, 100, 7, false));

        }
        if (level == 43)
        {
            // Level 43: a green ball between two blue balls at 190 and 290 on the 300 line, 35
            // more than the metal platform at (240, 265).
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 240, 300, SpriteObject.Directions.Down);
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 290, 300, SpriteObject.Directions.Down);
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 190, 300, SpriteObject.Directions.Down);
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 240, 265, SpriteObject.Directions.Down);
            // Two blue columns at 170 and 310 (240 ± 70), each a grey box at 25 then blues at 75,
            // 125, 175 and 225, with true on the 175 box of each.
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 170, 25, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 310, 25, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 75, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 125, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 175, SpriteObject.Directions.Down, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 225, SpriteObject.Directions.Down);

            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 75, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 125, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 175, SpriteObject.Directions.Down, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 225, SpriteObject.Directions.Down);

            // Side pieces: a red at (45, 125) with a grey at (65, 75), and a red at (435, 175)
            // with a grey at (415, 125). The first values mirror (480 − 45 = 435) but the second
            // values differ by 50.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 45, 125, SpriteObject.Directions.Down);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 65, 75, SpriteObject.Directions.None);

            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 435, 175, SpriteObject.Directions.Down);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 415, 125, SpriteObject.Directions.None);

            // Wood boxes at 115, 240 and 365 on the 25 line, 125 apart, with the trailing 0 and
            // false written out.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 25, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 115, 25, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 365, 25, SpriteObject.Directions.None, 0, false);
        }
        if (level == 44)
        {
            // Level 44 sets winTime 5.0 and is built entirely from coroutines, one rope and three
            // moving wood boxes, so this method creates none of its pieces directly.
            winTime = 5.0f;
            StartCoroutine(CreateSwingingRope(typeOfBox.eGreenBall, 240, 530, 1, 200));
            // The three moving wood boxes start at (240, −200), (295, −165) and (185, −165), 240 ±
            // 55 for the outer two, all with 180, 10 and true.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 240, -200, 180, 10, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 295, -165, 180, 10, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 185, -165, 180, 10, true));
        }
        if (level == 45)
        {
            // Level 45: in the 430 column, wood boxes at 70 and 240 and red boxes at 120 with Down
            // and 190 with Up.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 430, 70, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 430, 120, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 430, 240, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 430, 190, SpriteObject.Directions.Up);
            // Metal platforms at (260, 260) with −35 and (260, 60) with 35. The second values
            // mirror about 160 (320 − 260 = 60) and the seventh argument flips sign with them.
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 260, 260, SpriteObject.Directions.None, -35, false);
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 260, 60, SpriteObject.Directions.None, 35, false);

            // Labelled "woodbox" but built from greyBoxPrefab and typed eGreyBox, in the 160
            // column at 185 and 135; the one at 135 passes true.
            CreateBox("woodbox", greyBoxPrefab, typeOfBox.eGreyBox, 160, 185, SpriteObject.Directions.None,0);
            CreateBox("woodbox", greyBoxPrefab, typeOfBox.eGreyBox, 160, 135, SpriteObject.Directions.None,0,true);
            // Blue balls in the 110 column with Right on the 185 and 135 lines, a wood box at (60,
            // 160) and a third blue ball at (10, 160) with true.
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 110, 185, SpriteObject.Directions.Right);
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 110, 135, SpriteObject.Directions.Right);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 60, 160, SpriteObject.Directions.None,0);
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 10, 160, SpriteObject.Directions.Right, 0, true);

            // Row on the 160 line from 360 down to 210 in steps of 50, all with Left. The box at
            // 310 uses the blue prefab with eLightRedBox.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 360, 160, SpriteObject.Directions.Left, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eLightRedBox, 310, 160, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 260, 160, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 210, 160, SpriteObject.Directions.Left);

            // Green boxes in the 380 column on the 70 and 240 lines with Right, 50 less than the
            // wood boxes in the 430 column.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 380, 70, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 380, 240, SpriteObject.Directions.Right);

        }
        if (level == 46)
        {
            // Level 46: pieces labelled "woodPlatform" from woodPlatformPrefab but typed
            // eMetalPlatform, at 365 and 115 on the 0 line (240 ± 125).
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eMetalPlatform, 365, 0, SpriteObject.Directions.None, 0, false);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eMetalPlatform, 115, 0, SpriteObject.Directions.None, 0, false);
            // The 240 column alternates small platform and green ball every 40: platforms at 100
            // and 180, balls at 140 (true) and 220.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 100, SpriteObject.Directions.None, 0, false);
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 240, 140, SpriteObject.Directions.Down, 0, true);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 180, SpriteObject.Directions.None, 0, false);
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 240, 220, SpriteObject.Directions.Down);

            // Red balls on the 40 line at 440 (true) and 50; a small platform at (40, 150) with a
            // box 40 more at 190.
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 440, 40, SpriteObject.Directions.Down, 0, true);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 50, 40, SpriteObject.Directions.Down);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 40, 150, SpriteObject.Directions.None, 0, false);
            // Labelled "bluebox" but built from greenBoxPrefab and typed eBlueBox. The same
            // combination recurs at (440, 265) and (25, 380).
            CreateBox("bluebox", greenBoxPrefab, typeOfBox.eBlueBox, 40, 190, SpriteObject.Directions.Down);

            // Small platforms with 90 at (400, 265) and (65, 380), each with a blue-typed box 40
            // away in the first value, carrying Left and Right.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 400, 265, SpriteObject.Directions.None, 90, false);
            CreateBox("bluebox", greenBoxPrefab, typeOfBox.eBlueBox, 440, 265, SpriteObject.Directions.Left, 0, true);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 65, 380, SpriteObject.Directions.None, 90, false);
            CreateBox("bluebox", greenBoxPrefab, typeOfBox.eBlueBox, 25, 380, SpriteObject.Directions.Right);
            // Largest second values in the level: a small platform at (300, 360) and a blue ball
            // 50 more at 410.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 300, 360, SpriteObject.Directions.None, 0, false);
            CreateBox("blueball", greenBallPrefab, typeOfBox.eBlueBall, 300, 410, SpriteObject.Directions.Down);
        }
        if (level == 47)
        {
            // Level 47: metal platforms with 50 and −50 at 138 and 342 on the 135 line, a mirror
            // pair (480 − 342 = 138) with the sign flipped.
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 138, 135, SpriteObject.Directions.None, 50, false);
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 342, 135, SpriteObject.Directions.None, -50, false);

            // Labelled "orangePlatform", built from redBoxPrefab typed eLightRedBox with
            // Directions.None. Oranges at 70 and 20 in this column carry Up, the one at 20 with
            // true, and a green at 170 carries Down.
            CreateBox("orangePlatform", redBoxPrefab, typeOfBox.eLightRedBox, 240, 120, SpriteObject.Directions.None, 0, false);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 240, 70, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 240, 20, SpriteObject.Directions.Up, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 170, SpriteObject.Directions.Down);

            // Wood platform (240, 250) with blue boxes on the same line at 10, 60 and 115 with
            // Right and 365, 420 and 470 with Left, each pair summing to 480.
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 250, SpriteObject.Directions.None, 0, false);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 115, 250, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 365, 250, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 60, 250, SpriteObject.Directions.Right);

            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 420, 250, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 10, 250, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 470, 250, SpriteObject.Directions.Left);
        }
        if (level == 48)
        {
            // Level 48: green ball at (0, 250) and a wood platform at (270, 80) with Down.
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 0, 250, SpriteObject.Directions.Down);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 270, 80, SpriteObject.Directions.Down);

            // Labelled "greyPlatform", from metalPlatformPrefab typed eMetalPlatform, with −25 as
            // the seventh argument.
            CreateBox("greyPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 65, 174, SpriteObject.Directions.None, -25, false);

            // Wood boxes at (455, 115), (405, 120) and (470, 165) all pass 0 for the seventh
            // argument; only the last also passes true.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 455, 115, SpriteObject.Directions.None,0);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 405, 120, SpriteObject.Directions.None,0);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 470, 165, SpriteObject.Directions.None, 0,true);
            
            // Orange boxes at 215, 270 and 325 on the 20 line with Up, and at 215 and 325 on the
            // 120 line with Down (270 ± 55).
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 270, 20, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 325, 20, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 215, 20, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 325, 120, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 215, 120, SpriteObject.Directions.Down);
        }
        if (level == 49)
        {
            // Level 49: small platform at (240, 160) with 95 and false, and red balls 40 either
            // side, 280 with Left and 200 with Right.
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, 160, SpriteObject.Directions.None, 95, false);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 280, 160, SpriteObject.Directions.Left);
            CreateBox("redball", greenBallPrefab, typeOfBox.eRedBall, 200, 160, SpriteObject.Directions.Right);


            // The 35 column: grey at 25, then blue, blue, green (true), green and red at 75 to 275
            // in steps of 50, all with Down.
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 35, 25, SpriteObject.Directions.None, 0, false);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 35, 75, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 35, 125, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 35, 175, SpriteObject.Directions.Down,0,true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 35, 225, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 35, 275, SpriteObject.Directions.Down);

            // The 445 column (480 − 35) mirrors it: grey at 295 (320 − 25), then blues at 245, 195
            // and 145 and greens at 95 (true) and 45, all with Up.
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 445, 295, SpriteObject.Directions.None, 0, false);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 445, 245, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 445, 195, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 445, 145, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 445, 95, SpriteObject.Directions.Up,0,true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 445, 45, SpriteObject.Directions.Up);
        }
        if (level == 50)
        {
            // Level 50 starts with a moving small platform at (240, 440) with 200, 11 and true,
            // and a red box 40 more at 480.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 240, 440, 200, 11, true));
            CreateBox("redboxtop", redBoxPrefab, typeOfBox.eRedBox, 240, 480, SpriteObject.Directions.Down);

            // Labelled "gold box" but built from greyBoxPrefab typed eGreyBox, in the 240 column
            // at −190 (true) and −140. A red at (290, −195) with Left and a green at (190, −190)
            // with Right sit beside them.
            CreateBox("gold box", greyBoxPrefab, typeOfBox.eGreyBox, 240, -190, SpriteObject.Directions.None, 0, true);
            CreateBox("gold box", greyBoxPrefab, typeOfBox.eGreyBox, 240, -140, SpriteObject.Directions.None);

            
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 290, -195, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 190, -190, SpriteObject.Directions.Right);

            // On the 280 line, red boxes at 175 (Left, true) and 75 (Right) flank a piece labelled
            // "grey box" that is a wood box at 125. A green sits at (127, 330).
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 175, 280, SpriteObject.Directions.Left, 0, true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 75, 280, SpriteObject.Directions.Right);

            CreateBox("grey box", woodBoxPrefab, typeOfBox.eWoodBox, 125, 280, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 127, 330, SpriteObject.Directions.Down);

            // On the 0 line: wood boxes at 385 (true) and 270, a blue box at 435 with Left, and a
            // red at 195 with Up beneath a wood box at (195, 50).
            CreateBox("wood box", woodBoxPrefab, typeOfBox.eWoodBox, 385, 0, SpriteObject.Directions.None, 0, true);
            CreateBox("wood box", woodBoxPrefab, typeOfBox.eWoodBox, 270, 0, SpriteObject.Directions.None);
            CreateBox("blue box", blueBoxPrefab, typeOfBox.eBlueBox, 435, 0, SpriteObject.Directions.Left);

            CreateBox("wood box", woodBoxPrefab, typeOfBox.eWoodBox, 195, 50, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 195, 0, SpriteObject.Directions.Up);
            CreateBox("grey box", greyBoxPrefab, typeOfBox.eGreyBox, 25, 50, SpriteObject.Directions.None);

        }
        if (level == 51)
        {
            // Level 51: the piece at (485, 25) uses the orange prefab typed eWoodBox, and the
            // piece labelled "woodbox" at (375, 80) uses the blue prefab typed eWoodBox.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 375, 127, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 435, 25, SpriteObject.Directions.Right);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 485, 25, SpriteObject.Directions.None);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 485, 80, SpriteObject.Directions.None);
            // Wood box at (165, 200) with oranges at (115, 200) Right and true, (165, 150) Up and
            // (165, 250) Down.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 115, 200, SpriteObject.Directions.Right, 0, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 165, 150, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 165, 250, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 165, 200, SpriteObject.Directions.None, 0, false);
            // Wood box at (310, 210) with an orange at (310, 260) Down, an orange at (260, 210)
            // Right, and a blue at (360, 210) Left with true.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 310, 260, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 310, 210, SpriteObject.Directions.None, 0, false);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 260, 210, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 360, 210, SpriteObject.Directions.Left, 0, true);
            CreateBox("woodbox", blueBoxPrefab, typeOfBox.eWoodBox, 375, 80, SpriteObject.Directions.None);

            // Row on the 80 line with Right from 125 to 325 in steps of 50: red, green, blue, blue
            // (true) and green, ending 50 short of the wood box at 375.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 175, 80, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 325, 80, SpriteObject.Directions.Right);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 275, 80, SpriteObject.Directions.Right, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 225, 80, SpriteObject.Directions.Right, 0);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 125, 80, SpriteObject.Directions.Right, 0);


        }
        if (level == 52)
        {
            winTime = 3.5f;
            // Level 52 sets winTime 3.5 and builds much of its structure at negative second
            // values: a metalPlatformB at −196 and a small platform with 90 at −240, both in the
            // 240 column.
            CreateBox("greyPlatform", metalPlatformBPrefab, typeOfBox.eMetalPlatformB, 240, -196, SpriteObject.Directions.Down, 0, false);
            
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, -240, SpriteObject.Directions.None, 90, false);

            // Blue box at (80, −150) and green at (400, −150) with true, 240 ± 160.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 80, -150, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 400, -150, SpriteObject.Directions.Down, 0, true);

            // Small platforms at (160, −10), (80, 50) and (240, −10). The red box created next is
            // at (80, 90), 40 more than the middle one.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 160, -10, SpriteObject.Directions.None, 0, false);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 80, 50, SpriteObject.Directions.None, 0, false);
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 240, -10, SpriteObject.Directions.None, 0, false);

            // This red box is changed right after creation: mass 5 and a steady downward force of 1000
            // times gameScale. The force scales with resolution so the pull stays the same. This
            // assumes the rigidbody has a ConstantForce component attached.
            heavyRedBox = CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 80, 90, SpriteObject.Directions.Down,0,false);
            // The returned object is kept in heavyRedBox. The method does not clear that field at
            // the top, so once level 52 has been built the field keeps its last value while other
            // levels run.
            heavyRedBox.trnMain.rigidbody.mass = 5;
            // With gameScale 2 this gives (0, −2000, 0). The assignment replaces the component's
            // force vector rather than adding to it.
            heavyRedBox.trnMain.rigidbody.constantForce.force = new Vector3(0,-1000*gameScale,0);
           
            // Small platform at (160, 150) with an orange at 190 and, at 240, another
            // orange-prefab piece typed eWoodBox.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 160, 150, SpriteObject.Directions.None, 0, false);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 160, 190, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 160, 240, SpriteObject.Directions.None);

            
            // Wood box at (400, −15) with a green at −65 with Up, and a light-red/green pair at
            // (125, −65) with false.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 400, -15, SpriteObject.Directions.None, 0, false);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 400, -65, SpriteObject.Directions.Up);
            CreatePairedBoxes(typeOfBox.eLightRedBox, typeOfBox.eGreenBox, greenBoxPrefab, 125, -65, false);
         
            // Small platform at (300, 400) with a green box 40 more at 440, passing true.
            CreateBox("woodPlatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 300, 400, SpriteObject.Directions.None, 0, false);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 300, 440, SpriteObject.Directions.Down,0,true);

            // Moving small platform at (260, 300) with 150, 10 and true, and a moving wood box at
            // (455, 50) with 150, 10 and false.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodPlatformS, woodPlatformSPrefab, 260, 300, 150, 10, true));
            StartCoroutine(CreateMovingPlatform(typeOfBox.eWoodBox, woodBoxPrefab, 455, 50, 150, 10, false));

        }

        if (level == 53)
        {
            // Level 53 sets winTime 5.0. Five wood boxes with explicit 0 and false: the 175 column
            // at 25, 90 and 155 (65 apart), and 240 and 305 on the 25 line.
            winTime = 5.0f;
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 175, 155, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 175, 90, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 175, 25, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 25, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 305, 25, SpriteObject.Directions.None, 0, false);

            // Orange boxes on a grid 52 apart in both values: first values 227, 279, 331 and 383,
            // second values 77, 129, 181 and 233, all with Directions.None. true goes to (227,
            // 129), (383, 77) and (331, 181).
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 227, 129, SpriteObject.Directions.None,0,true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 227, 181, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 227, 233, SpriteObject.Directions.None);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 279, 77, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 331, 77, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 383, 77, SpriteObject.Directions.None,0,true);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 279, 129, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 331, 129, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 383, 129, SpriteObject.Directions.None);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 279, 181, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 331, 181, SpriteObject.Directions.None,0,true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 383, 181, SpriteObject.Directions.None);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 279, 233, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 331, 233, SpriteObject.Directions.None);
            
            // Greens on the 285 line at 227, 279 and 331 carry Down, 52 more than the top orange
            // line at 233. The greens in the 435 column carry Left, 52 past the 383 column.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 227, 285, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 279, 285, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 331, 285, SpriteObject.Directions.Down);

            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 435, 77, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 435, 129, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 435, 181, SpriteObject.Directions.Left,0,true);

            // Pieces labelled "orangebox" here use the orange prefab typed eWoodBox, in the 125
            // column at 25, 90 and 155, 65 apart like the wood boxes in the 175 column.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 125, 25, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 125, 90, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 125, 155, SpriteObject.Directions.None);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 75, 90, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 75, 155, SpriteObject.Directions.Right);



        }

        if (level == 54)
        {
            // Level 54: at (240, 125) an orange-prefab piece typed eWoodBox, followed in the 240
            // column by orange, blue and green at 200, 250 and 300 with Down; the orange passes
            // true.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eWoodBox, 240, 125, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 240, 200, SpriteObject.Directions.Down,0,true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 240, 250, SpriteObject.Directions.Down);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 300, SpriteObject.Directions.Down);

            // Wood platforms in the 240 column at 162 and 83, and a grey box at 35.
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 162, SpriteObject.Directions.None, 0, false);
            CreateBox("woodPlatform", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 83, SpriteObject.Directions.None, 0, false);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 240, 35, SpriteObject.Directions.None);

            // Green boxes on the 162 and 87 lines at 370 with Left and 110 with Right (240 ± 130);
            // the one at (370, 162) passes true.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 370, 162, SpriteObject.Directions.Left, 0, true);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 110, 162, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 370, 87, SpriteObject.Directions.Left);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 110, 87, SpriteObject.Directions.Right);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 290, 125, SpriteObject.Directions.Left);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 190, 125, SpriteObject.Directions.Right);
            // Red boxes on the 15 line at 290 (Left) and 190 (Right, true), 240 ± 50, in the same
            // columns as the oranges on the 125 line.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 290, 15, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 190, 15, SpriteObject.Directions.Right, 0, true);

            // Outermost pieces on the 87 line: blue boxes at 470 and 10, and pieces at 421 and 62
            // labelled "woodbox" from woodBoxPrefab but typed eLightRedBox.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 470, 87, SpriteObject.Directions.Left);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 10, 87, SpriteObject.Directions.Right);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eLightRedBox, 421, 87, SpriteObject.Directions.Left,0,false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eLightRedBox, 62, 87, SpriteObject.Directions.Right,0,false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 417, 162, SpriteObject.Directions.None, 0, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 61, 162, SpriteObject.Directions.None, 0, false);
        }
        if (level == 55)
        {
            // Level 55 is mostly mirrored about 240: wood boxes 145/335 and 95/385, greens 285/195
            // and blues 435/45, each pair summing to 480.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 145, 75, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 335, 75, SpriteObject.Directions.None);

            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 285, 75, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 195, 75, SpriteObject.Directions.Left);

            // Central wood box at (240, 200) with a red box 50 more at 250 with Down.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 200, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 240, 250, SpriteObject.Directions.Down);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 95, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 385, 25, SpriteObject.Directions.None);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 45, 25, SpriteObject.Directions.Right);
            // true falls on the blue at 435, on both wood boxes at 95 and 385 on the 125 line, and
            // on the wood box at (385, 225), so the flags are not mirrored.
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 435, 25, SpriteObject.Directions.Left, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 95, 125, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 385, 125, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 145, 175, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 335, 175, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 95, 225, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 385, 225, SpriteObject.Directions.None, 0, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 145, 225, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 335, 225, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 95, 275, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 385, 275, SpriteObject.Directions.Down);

        }
        if (level == 56)
        {
            // Level 56: metal platform at (240, 245) with Down. Oranges at 170 and 310 on the 0
            // line start two blue columns (240 ± 70) from 50 to 200, with the box at 100 of each
            // passing true.
            CreateBox("metalPlatform", metalPlatformPrefab, typeOfBox.eMetalPlatform, 240, 245, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 170, 0, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 310, 0, SpriteObject.Directions.None);
            // Labelled "eRedBox" and built from blueBoxPrefab typed eRedBox, at 110 and 40 on the
            // 85 line with Up.
            CreateBox("eRedBox", blueBoxPrefab, typeOfBox.eRedBox, 110, 85, SpriteObject.Directions.Up);
            CreateBox("eRedBox", blueBoxPrefab, typeOfBox.eRedBox, 40, 85, SpriteObject.Directions.Up);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 50, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 100, SpriteObject.Directions.Down, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 150, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 170, 200, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 50, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 100, SpriteObject.Directions.Down, 0, true);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 150, SpriteObject.Directions.Down);
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 310, 200, SpriteObject.Directions.Down);
            // Grey boxes with −1 as the seventh argument: (445, 35) with true, and four more at
            // (495, 35), (495, 85), (495, 135) and (445, 135).
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 445, 35, SpriteObject.Directions.None,-1,true);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 495, 35, SpriteObject.Directions.None, -1, false);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 495, 85, SpriteObject.Directions.None, -1, false);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 495, 135, SpriteObject.Directions.None, -1, false);
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 445, 135, SpriteObject.Directions.None, -1, false);
            // Small platforms on the 125 line at 110 and 40, 40 more than the red-typed boxes on
            // the 85 line.
            CreateBox("woodenPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 110, 125, SpriteObject.Directions.None, 0, false);
            CreateBox("woodenPlatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 40, 125, SpriteObject.Directions.None);

            // A group stepping by 50: blue at (50, 165), red at (55, 215) and a green ball at (70,
            // 265) with true, plus an orange at (100, 165).
            CreateBox("bluebox", blueBoxPrefab, typeOfBox.eBlueBox, 50, 165, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 55, 215, SpriteObject.Directions.Down);
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 70, 265, SpriteObject.Directions.Down, 0, true);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 100, 165, SpriteObject.Directions.Down);
        }
        if (level == 57)
        {
            // Level 57: green ball at (465, 265) with true; a small platform at (460, 240) passes
            // 10 as the seventh argument.
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 465, 265, SpriteObject.Directions.Down, 0, true);
            // Wood boxes with 1 as the seventh argument: the 0 column at 55, 105 and 155 and the
            // 50 column at 55 and 155, with (50, 155) passing true.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 0, 105, SpriteObject.Directions.None, 1, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 0, 55, SpriteObject.Directions.None, 1, false);
            
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 0, 155, SpriteObject.Directions.None, 1, false);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 50, 155, SpriteObject.Directions.None, 1, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 50, 55, SpriteObject.Directions.None, 1, false);
            CreateBox("woodplatformS", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 460, 240, SpriteObject.Directions.None, 10, false);

            // Four small platforms on the 60 line at 110, 212, 314 and 418 (steps of 102, then
            // 104), labelled "orangeplatform" though built and typed as small wood platforms.
            CreateBox("orangeplatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 110, 60, SpriteObject.Directions.None, 0, false);
            CreateBox("orangeplatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 212, 60, SpriteObject.Directions.None, 0, false);
            CreateBox("orangeplatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 314, 60, SpriteObject.Directions.None, 0, false);
            CreateBox("orangeplatform", woodPlatformSPrefab, typeOfBox.eWoodPlatformS, 418, 60, SpriteObject.Directions.None, 0, false);
            // A red box with Up on the 10 line in each platform column, 50 less; only the first,
            // at 110, passes true.
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 110, 10, SpriteObject.Directions.Up,0,true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 212, 10, SpriteObject.Directions.Up);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 314, 10, SpriteObject.Directions.Up);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 418, 10, SpriteObject.Directions.Up);

        }

        if (level == 58)
        {
            // Level 58: wood boxes on a 3 × 3 grid, first values 140, 240 and 340, second values
            // 60, 160 and 260, with true on (240, 260).
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 60, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 60, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 60, SpriteObject.Directions.None);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 160, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 160, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 160, SpriteObject.Directions.None);

            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 260, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 240, 260, SpriteObject.Directions.None, 0, true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 260, SpriteObject.Directions.None);

            // Row on the 10 line with Up: greens at 140 and 240, and a red at 340 with true.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 140, 10, SpriteObject.Directions.Up);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 10, SpriteObject.Directions.Up);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 340, 10, SpriteObject.Directions.Up, 0, true);

            // The 70 column with Right: greens on 60 and 160 and, on 260, a red-prefab piece typed
            // eLightRedBox. The same combination recurs at (340, 310) and (410, 60).
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 70, 60, SpriteObject.Directions.Right);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eLightRedBox, 70, 260, SpriteObject.Directions.Right);
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 70, 160, SpriteObject.Directions.Right);

            // Row on the 310 line with Down: green 240, red 140, and the light-red-typed piece at
            // 340 with true.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 240, 310, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 140, 310, SpriteObject.Directions.Down);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eLightRedBox, 340, 310, SpriteObject.Directions.Down, 0, true);

            // The 410 column with Left: green on 260, light-red-typed on 60, and red on 160 with
            // true.
            CreateBox("greenbox", greenBoxPrefab, typeOfBox.eGreenBox, 410, 260, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eLightRedBox, 410, 60, SpriteObject.Directions.Left);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 410, 160, SpriteObject.Directions.Left, 0, true);

            // Two more wood boxes at (140, 210) and (340, 110), each 50 off a grid box in the same
            // column.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 140, 210, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 340, 110, SpriteObject.Directions.None);

        }

        if (level == 59)
        {

            // Level 59: wood boxes at 287, 337 and 87 on the 125 line, with oranges at (387, 126)
            // Left and (37, 124) Right, within 1 of that line.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 287, 125, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 337, 125, SpriteObject.Directions.None);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 387, 126, SpriteObject.Directions.Left);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 87, 125, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 37, 124, SpriteObject.Directions.Right);

            // Oranges at (288, 75) with Up and (286, 275) with Down, beside the wood boxes at
            // (287, 125) and (287, 225).
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 288, 75, SpriteObject.Directions.Up);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 286, 275, SpriteObject.Directions.Down);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 287, 225, SpriteObject.Directions.None);

            // Grey at (437, 25) with true and a red at (437, 75) with Down. Grey at (37, 275) with
            // a red at (37, 225) with Up. Grey at (437, 225) with a red at (387, 225) with Right
            // and true.
            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 437, 25, SpriteObject.Directions.None,0,true);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 437, 75, SpriteObject.Directions.Down);

            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 37, 275, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 37, 225, SpriteObject.Directions.Up);


            CreateBox("greybox", greyBoxPrefab, typeOfBox.eGreyBox, 437, 225, SpriteObject.Directions.None);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 387, 225, SpriteObject.Directions.Right,0,true);

            // A diagonal of wood boxes, (337, 25), (387, 75) and (437, 125), stepping 50 in both
            // values.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 337, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 387, 75, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 437, 125, SpriteObject.Directions.None);

            // Orange at (287, 25) with Right and true. In the 37 column, wood boxes at 25 and 75;
            // in the 137 column, oranges with Left on the 25 and 125 lines.
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 287, 25, SpriteObject.Directions.Right,0,true);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 37, 25, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 37, 75, SpriteObject.Directions.None);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 137, 25, SpriteObject.Directions.Left);


            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 137, 125, SpriteObject.Directions.Left);
            // Wood boxes at (234, 275) and (187, 175), the second with true. Oranges at (180, 275)
            // Down and (187, 125) Up, plus one more at (337, 225) Right.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 234, 275, SpriteObject.Directions.None);
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 187, 175, SpriteObject.Directions.None,0,true);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 180, 275, SpriteObject.Directions.Down);
            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 187, 125, SpriteObject.Directions.Up);

            CreateBox("orangebox", orangeBoxPrefab, typeOfBox.eLightRedBox, 337, 225, SpriteObject.Directions.Right);

        }
        if (level == 60)
        {

            // Level 60 passes small seventh values (−1, 1, −2) on many pieces. The pieces labelled
            // "medium plat 1" mix prefabs and types: wood prefab typed eMetalPlatform here, wood
            // typed eWoodPlatform at (378, 240) and (240, 100), metal typed eMetalPlatform at
            // (388, −40).
            CreateBox("medium plat 1", woodPlatformPrefab, typeOfBox.eMetalPlatform, 240, 380, SpriteObject.Directions.None, -1, false);
            // Green ball at (150, 435), grey box at (200, 420) and orange at (250, 420), all
            // larger in the second value than the platform at 380.
            CreateBox("greenball", greenBallPrefab, typeOfBox.eGreenBall, 150, 435, SpriteObject.Directions.Down, 0,false);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 200, 420, SpriteObject.Directions.None, -1, false);
            CreateBox("orangeBox", orangeBoxPrefab, typeOfBox.eLightRedBox, 250, 420, SpriteObject.Directions.Down, 0,false);
            // Wood box at (108, −150) and a red box 50 less at −200 with Up.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 108, -150, SpriteObject.Directions.None);
            CreateBox("redBox", redBoxPrefab, typeOfBox.eRedBox, 108, -200, SpriteObject.Directions.Up, 0, false);

            CreateBox("medium plat 1", woodPlatformPrefab, typeOfBox.eWoodPlatform, 378, 240, SpriteObject.Directions.None, 1, false);
            // Grey box at (455, 280) with 1 and true, and a red at (470, 330) with Down, near the
            // platform at (378, 240).
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 455, 280, SpriteObject.Directions.None, 1, true);
            CreateBox("redBox", redBoxPrefab, typeOfBox.eRedBox, 470, 330, SpriteObject.Directions.Down, 0, false);

            CreateBox("medium plat 1", woodPlatformPrefab, typeOfBox.eWoodPlatform, 240, 100, SpriteObject.Directions.None, -2, false);
            // Pieces near the platform at (240, 100) with −2: a grey at (163, 210) and a red at
            // (210, 210) with Left, both with 1.
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 163, 210, SpriteObject.Directions.None, 1, false);
            CreateBox("redBox", redBoxPrefab, typeOfBox.eRedBox, 210, 210, SpriteObject.Directions.Left, 1, false);

            CreateBox("medium plat 1", metalPlatformPrefab, typeOfBox.eMetalPlatform, 388, -40, SpriteObject.Directions.None, 1, false);
            // Wood box at (465, 150) and a red box 50 more at 200 with Down.
            CreateBox("woodbox", woodBoxPrefab, typeOfBox.eWoodBox, 465, 150, SpriteObject.Directions.None,0);
            CreateBox("redbox", redBoxPrefab, typeOfBox.eRedBox, 465, 200, SpriteObject.Directions.Down,0);

            // Three grey boxes at (260, −195) with true, (210, −190) and (310, −175).
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 260, -195, SpriteObject.Directions.None, 0, true);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 210, -190, SpriteObject.Directions.None);
            CreateBox("greyBox", greyBoxPrefab, typeOfBox.eGreyBox, 310, -175, SpriteObject.Directions.None);

            // Labelled "greyBox" but a wood box typed eWoodBox at (190, 10). The next piece,
            // labelled "orangeBox", is an orange-prefab piece typed eRedBox at (190, 60) with
            // true.
            CreateBox("greyBox", woodBoxPrefab, typeOfBox.eWoodBox, 190, 10, SpriteObject.Directions.None, 0,false);
            CreateBox("orangeBox", orangeBoxPrefab, typeOfBox.eRedBox, 190, 60, SpriteObject.Directions.Down, 0, true);


            // The only moving piece of this level: a grey box at (240, 490) with 180, 33 and true.
            // 33 is the largest value in that position of any CreateMovingPlatform call here.
            StartCoroutine(CreateMovingPlatform(typeOfBox.eGreyBox, greyBoxPrefab, 240, 490, 180, 33, true));
        }
    }
}
