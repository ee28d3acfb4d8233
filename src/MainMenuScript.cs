/*
 * Runs the game's main menu. It switches between the menu, options, mode, level and exit panels,
 * shows or hides lock icons based on integer and string keys kept in PlayerPrefs, and loads the
 * chosen scene by build index. Start restores saved settings and calls
 * MethodForClearingAllLevelsAndModes to write a set of unlock keys, then reads those keys to set
 * the lock icons, so that call has to stay ahead of the lock checks. Choosing a level takes two
 * steps: a selection handler sets one bool flag, clears the others and opens the bus colour panel,
 * then BtnStartLevelAfterColorSelection loads the scene that matches the flag if its unlock key is
 * 1. Update polls the Escape key and, every frame, syncs the sound icons and background music with
 * the stored sound status.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour driven by Unity's Start and Update callbacks and by public Btn methods wired to UI
/// buttons. Every GameObject field is an Inspector reference. Some are null-checked before use and
/// others, such as the five core panels and the lock objects, are used directly, so they must be
/// assigned or the calling method throws a NullReferenceException.
/// </summary>
public class MainMenuScript : MonoBehaviour {

	/// <summary>
	/// The five core panels MainMenuPanel, OptionPanel, ModeSelectionPanel, LevelSelectionPanel and
	/// ExitPanel are switched together by most navigation methods, which activate exactly one of
	/// them and deactivate the rest.
	/// </summary>
	public GameObject MainMenuPanel;
	public GameObject OptionPanel;
    public GameObject ModeSelectionPanel;
	public GameObject LevelSelectionPanel;
	public GameObject ExitPanel;
	/// <summary>
	/// Enabled or disabled every frame by Update according to the "Sound Status" key, so turning it
	/// on or off anywhere else lasts only until the next frame.
	/// </summary>
	public GameObject BckgroundMusic;
	public GameObject ReverseChallengerPanel;
	/// <summary>
	/// Pair of icons that Update keeps opposite to each other: with a stored status of "False" the
	/// off icon shows, and with any other value the on icon shows.
	/// </summary>
	public GameObject SoundOffImage;
	public GameObject SoundONImage;
	
	/// <summary>
	/// Icon pair for vibration. Unlike the sound icons, these are only set in Start and
	/// BtnVibration, never in Update.
	/// </summary>
	public GameObject VibrationOffImage;
	public GameObject VibrationONImage;

    //-------For Career Levels Locks-------------------------
    public GameObject Lock2;
    public GameObject Lock3;
    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;

    /// <summary>
    /// Reverse challenge lock icons. Start hides Lock8, Lock10 and Lock11 when both the shared
    /// UnlockedLevelN key and the matching UnlockedLevelReverseN key equal 1; Lock9 is not touched
    /// by any of the shown checks.
    /// </summary>
    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    public GameObject Lock11;

    /// <summary>
    /// Lock icons for the two tow levels. LockTowMode1 follows the shared reverse-and-towing key,
    /// while LockTowMode2 needs two separate keys to be 1 before it hides.
    /// </summary>
    public GameObject LockTowMode1;
    public GameObject LockTowMode2;
    /// <summary>
    /// Mode carousel index. RightClick and LeftClick step it and clamp it to the range 1 to 5, and
    /// BtnPlay resets it to 1.
    /// </summary>
    private int ModeCounter;

    public GameObject FreeMode;
    public GameObject CareerMode;
    public GameObject ReverseChallangeMode;
    public GameObject SneakyTrafficMode;
    public GameObject TowMode;

    public GameObject FreeModeText;
    public GameObject CareerModeText;
    public GameObject ReverseChallangeModeText;
    public GameObject SneakyTrafficModeText;
    public GameObject TowModeText;

    /// <summary>
    /// Per-mode lock overlays. Start shows or hides each one explicitly in both branches, so their
    /// Inspector state does not matter.
    /// </summary>
    public GameObject ReverseChallangeModeLock;
    public GameObject SneakyTrafficModeLock;
    public GameObject TowModeLock;

    public GameObject PanelTowBusLevelsSelection;
    /// <summary>
    /// Mode description panels addressed by fixed index: 0 free, 1 career, 2 reverse challenge, 3
    /// sneaky traffic, 4 tow and 5 tow ramp. The methods that index it directly need at least six
    /// elements or they throw IndexOutOfRangeException. Null elements are skipped by every loop and
    /// indexed check, but a null array makes the foreach loops throw.
    /// </summary>
    public GameObject[] AllPanelsDescriptions;
    /// <summary>
    /// Optional helper that is null-checked before every call, so the menu still navigates without
    /// it; what its methods do is not shown here.
    /// </summary>
    public ControllerLanguage objControllerLanugageClass;
    /// <summary>
    /// Colour panel that every level selection handler opens before the scene is started.
    /// MethodGoBackFromPanelBusColorSelection closes it and clears the choice.
    /// </summary>
    public GameObject gobjPanelBusColorSelection;
    /// <summary>
    /// Selection flags read by BtnStartLevelAfterColorSelection. Every handler that sets one also
    /// sets all the others to false, and Start and MethodGoBackFromPanelBusColorSelection clear
    /// them all, so at most one is true at a time and only one scene load is attempted.
    /// </summary>
    bool boolFreeModeSelected;
    bool boolSneakyTrafficModeSelected;
    bool boolTowModeLevel1Selected;
    bool boolTowModeLevel2Selected;
    bool boolCareerLevel1Selected;
    bool boolCareerLevel2Selected;
    bool boolCareerLevel3Selected;
    bool boolCareerLevel4Selected;
    bool boolCareerLevel5Selected;
    bool boolCareerLevel6Selected;
    bool boolReverseLevel1Selected;
    bool boolReverseLevel2Selected;
    bool boolReverseLevel3Selected;
    bool boolReverseLevel4Selected;

    /// <summary>
    /// Tow ramp flags mapping to scenes 15 and 16. Unlike most other modes,
    /// BtnStartLevelAfterColorSelection checks no unlock key for them.
    /// </summary>
    bool boolTowRampModeSelected;
    bool boolTowRampModeLevel2Selected;
    /// <summary>
    /// Level list for the tow ramp mode. It is hidden in Start and opened by
    /// BtnTowRAMPModeSelectionDescriptional.
    /// </summary>
    public GameObject PanelTowBusRAMPLevelsSelection;
    /// <summary>
    /// Lock over tow ramp level 2. Start hides it only when "UnlockedLevel2TowBusRampMode" is 1 and
    /// shows it only when the key is 0.
    /// </summary>
    public GameObject gobjLockBtnTowRampModeLevel2;

    /// <summary>
    /// Race flags for levels 1 to 6, which start scenes 17 to 22 in that order.
    /// </summary>
    bool boolRaceModeSelectedLevel1;
    bool boolRaceModeSelectedLevel2;
    bool boolRaceModeSelectedLevel3;
    bool boolRaceModeSelectedLevel4;
    bool boolRaceModeSelectedLevel5;
    bool boolRaceModeSelectedLevel6;

    /// <summary>
    /// Which modes page is showing: 0 means gobjModesPanel1 and 1 means gobjModesPanel2. Any method
    /// that shows panel 1 again resets it to 0 so the next toggle goes to panel 2.
    /// </summary>
    int intShowModesMoreDown;
    public GameObject gobjModesPanel1;
    public GameObject gobjModesPanel2;

    /// <summary>
    /// Race mode description and level list. They live outside AllPanelsDescriptions, so the mode
    /// handlers hide the description separately.
    /// </summary>
    public GameObject gobjPanelRaceModeDescriptionView;
    public GameObject gobjPanelRaceModeLevelsSelection;

    /// <summary>
    /// Race level locks, each tied to its "UnlockedLevelNRaceMode" key in Start. There is no lock
    /// for level 1, and its selection handler checks no key.
    /// </summary>
    public GameObject gobjBtnLockRaceModeLevel2;
    public GameObject gobjBtnLockRaceModeLevel3;
    public GameObject gobjBtnLockRaceModeLevel4;
    public GameObject gobjBtnLockRaceModeLevel5;
    public GameObject gobjBtnLockRaceModeLevel6;

    //---------------Ads------------------------
    public static bool LoadBool;
    /// <summary>
    /// Stores 1 under "Intestritial". Because BtnPlay guards this call with the static LoadBool,
    /// which keeps its value across scene loads in the same run, it runs at most once per launch of
    /// the app.
    /// </summary>
    void LoadAd()
    {
        PlayerPrefs.SetInt("Intestritial", 1);
    }

    // Use this for initialization
    void Start()
    {
        // Each race level lock is hidden when its key is exactly 1 and shown otherwise. A missing
        // key reads as 0, so a fresh install shows every lock.
        if (gobjBtnLockRaceModeLevel6 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel6RaceMode") == 1)
            {
                gobjBtnLockRaceModeLevel6.SetActive(false);
            }
            else
            {
                gobjBtnLockRaceModeLevel6.SetActive(true);
            }
        }

        if (gobjBtnLockRaceModeLevel5 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel5RaceMode") == 1)
            {
                gobjBtnLockRaceModeLevel5.SetActive(false);
            }
            else
            {
                gobjBtnLockRaceModeLevel5.SetActive(true);
            }
        }

        if (gobjBtnLockRaceModeLevel4 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel4RaceMode") == 1)
            {
                gobjBtnLockRaceModeLevel4.SetActive(false);
            }
            else
            {
                gobjBtnLockRaceModeLevel4.SetActive(true);
            }
        }

        if (gobjBtnLockRaceModeLevel2 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel2RaceMode") == 1)
            {
                gobjBtnLockRaceModeLevel2.SetActive(false);
            }
            else
            {
                gobjBtnLockRaceModeLevel2.SetActive(true);
            }
        }

        if (gobjBtnLockRaceModeLevel3 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel3RaceMode") == 1)
            {
                gobjBtnLockRaceModeLevel3.SetActive(false);
            }
            else
            {
                gobjBtnLockRaceModeLevel3.SetActive(true);
            }
        }



        // Start closes the secondary panels so the menu always opens on one of the core panels
        // below, whatever state they were saved in.
        if (gobjPanelRaceModeLevelsSelection != null)
        {
            gobjPanelRaceModeLevelsSelection.SetActive(false);
        }

        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        // The modes list always starts on page 1, which is why the page counter is set to 0 to
        // match.
        if (gobjModesPanel2 != null)
        {
            gobjModesPanel2.SetActive(false);
        }
        intShowModesMoreDown = 0;

        // Values other than 0 or 1 match neither branch, and the lock keeps its Inspector state.
        if (gobjLockBtnTowRampModeLevel2 != null)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel2TowBusRampMode") == 1)
            {
                gobjLockBtnTowRampModeLevel2.SetActive(false);
            }
            else if (PlayerPrefs.GetInt("UnlockedLevel2TowBusRampMode") == 0)
            {
                gobjLockBtnTowRampModeLevel2.SetActive(true);
            }
        }

        // The level lists and the colour panel are hidden here. Together with the flag reset
        // below, this means no earlier selection survives a return to the menu.
        if (PanelTowBusRAMPLevelsSelection != null)
        {
            PanelTowBusRAMPLevelsSelection.SetActive(false);
        }

        // Resets all 22 selection flags, so BtnStartLevelAfterColorSelection loads nothing until a
        // handler picks a level in this session.
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;

        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;
        boolFreeModeSelected = false;
        //--------------Panels-------------
        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(false);
        }

        // Writes 1 to the shared UnlockedLevel3 to UnlockedLevel11 keys and the three mode keys on
        // every Start. The lock checks further down read those keys afterwards, so each check that
        // depends only on them finds a 1.
        MethodForClearingAllLevelsAndModes();
        // Hides every description panel. The foreach throws if AllPanelsDescriptions itself is
        // null, which would stop Start before the core panels are set.
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }

        }


        //-----For Menu Panel------
        Handheld.StopActivityIndicator();
        // Restores normal time and unpaused audio, so the menu runs normally even if the previous
        // scene left time scaled to 0 or audio paused. StopActivityIndicator above ends the
        // spinner that Load starts before a scene change.
        Time.timeScale = 1;
        AudioListener.pause = false;
        
            // A "NextLevel" value of 1 opens the mode list directly instead of the main menu, and
            // the value is reset to 0 so only the next Start after it was set takes this path.
            if (PlayerPrefs.GetInt("NextLevel") == 1)
            {
                MainMenuPanel.SetActive(false);
                OptionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(true);
                LevelSelectionPanel.SetActive(false);
                ExitPanel.SetActive(false);
                PlayerPrefs.SetInt("NextLevel", 0);
            }
            else
            {
                MainMenuPanel.SetActive(true);
                OptionPanel.SetActive(false);
                ModeSelectionPanel.SetActive(false);
                LevelSelectionPanel.SetActive(false);
                ExitPanel.SetActive(false);
            }

        // Normalises the sound setting: only "False" is kept and anything else, including an unset
        // key that reads as an empty string, is stored as "True". Update's sound logic then only
        // ever sees one of these two values.
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
        }

        // Same normalisation for vibration, but here the icons are set directly because Update
        // never refreshes them.
        if (PlayerPrefs.GetString("Vibration") == "False")
        {
            VibrationOffImage.SetActive(true);
            VibrationONImage.SetActive(false);
            
            PlayerPrefs.SetString("Vibration", "False");
            PlayerPrefs.Save();
        }
        else
        {
            VibrationOffImage.SetActive(false);
            VibrationONImage.SetActive(true);
            
            PlayerPrefs.SetString("Vibration", "True");
            PlayerPrefs.Save();
        }
        //----For Modes Panel---
        if (PlayerPrefs.GetInt("UnlockedLevel3") == 1 && PlayerPrefs.GetInt("UnlockedLevelCareer3") == 1)
        {
            // Career lock N is hidden only when both UnlockedLevel(N+1) and
            // UnlockedLevelCareer(N+1) are 1. For example, Lock2 needs both keys for 3, which
            // matches BtnLevel2 checking UnlockedLevelCareer3 and the start method checking
            // UnlockedLevel3 before scene 3. These locks are only ever hidden here, never shown.
            Lock2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel4") == 1 && PlayerPrefs.GetInt("UnlockedLevelCareer4") == 1)
        {
            Lock3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel5") == 1 && PlayerPrefs.GetInt("UnlockedLevelCareer5") == 1)
        {
            Lock4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel6") == 1 && PlayerPrefs.GetInt("UnlockedLevelCareer6") == 1)
        {
            Lock5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel7") == 1 && PlayerPrefs.GetInt("UnlockedLevelCareer7") == 1)
        {
            Lock6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel8") == 1)
        {
            // Lock7 depends on the shared key alone, with no career-specific key.
            Lock7.SetActive(false);
        }

        //--------------Locks for Reverse Challange-----------
        if (PlayerPrefs.GetInt("UnlockedLevel9") == 1 && PlayerPrefs.GetInt("UnlockedLevelReverse9") == 1)
        {
            // Lock8 pairs with BtnLevel8, which checks UnlockedLevelReverse9, and with the scene 9
            // load, which checks UnlockedLevel9.
            Lock8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel10") == 1 && PlayerPrefs.GetInt("UnlockedLevelReverse10") == 1)
        {
            Lock10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedLevel11") == 1 && PlayerPrefs.GetInt("UnlockedLevelReverse11") == 1)
        {
            Lock11.SetActive(false);
        }
        //----------Locks For Sneaky traffic mode------------
        if (PlayerPrefs.GetInt("UnlockedLevelSneakyTraffcMd") == 1)
        {
            // Sneaky traffic lock follows its single key. The same key gates the sneaky traffic
            // scene load later, so the icon and the start check agree.
            SneakyTrafficModeLock.SetActive(false);
        }
        else
        {
            SneakyTrafficModeLock.SetActive(true);

        }

        //--------------TOW Locks---------------
        if (PlayerPrefs.GetInt("UnlockedLevelRevrseChllngr&TowingMd") == 1)
        {
            // One key controls the tow level 1 lock, the reverse challenge mode lock and the tow
            // mode lock together. The same key gates BtnReverseChallengerSelectionDescriptional,
            // BtnTowModeSelectionDescriptional and the scene 13 load.
            LockTowMode1.SetActive(false);
            ReverseChallangeModeLock.SetActive(false);
            TowModeLock.SetActive(false);
        }
        else
        {
            LockTowMode1.SetActive(true);
            ReverseChallangeModeLock.SetActive(true);
            TowModeLock.SetActive(true);
        }

        // LockTowMode2 hides only when both tow level 2 keys are 1.
        // BtnTowDoubleBusesLevelSelection checks "UnlockedLevel2BusTowMode" and the scene 14 load
        // checks "UnlockedLevel2TowMode", so both are needed to play it.
        if (PlayerPrefs.GetInt("UnlockedLevel2TowMode") == 1)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel2BusTowMode") == 1)
            {
                LockTowMode2.SetActive(false);
            }
            else
            {
                LockTowMode2.SetActive(true);
            }
            
        }
        else
        {
            LockTowMode2.SetActive(true);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape, which Unity also reports for the Android back button, opens the exit prompt only
        // from the main menu. Because the menu panel is then deactivated, holding the key does not
        // retrigger on later frames.
        if (Input.GetKey(KeyCode.Escape) && MainMenuPanel.activeSelf)
        {
            MainMenuPanel.SetActive(false);
            OptionPanel.SetActive(false);
            ModeSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(false);
            ExitPanel.SetActive(true);
        }
        // Re-applied every frame from the stored value, so these objects always follow "Sound
        // Status" one frame after any change, including the changes BtnSound makes.
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            SoundOffImage.SetActive(true);
            SoundONImage.SetActive(false);
            BckgroundMusic.SetActive(false);
        }

        else
        {
            SoundOffImage.SetActive(false);
            SoundONImage.SetActive(true);
            BckgroundMusic.SetActive(true);
        }
    }
   
    //Code For ModeSelectionPanel---------------------
    public void RightClick()
    {
        // Steps the carousel forward and caps it at 5; for example, four calls from 1 reach 5, and
        // a fifth call leaves it at 5.
        ModeCounter++;
        if (ModeCounter >= 5)
        {
            ModeCounter = 5;
        }
    }
    public void LeftClick()
    {
        // Steps back and floors at 1. A counter still at its default 0 before BtnPlay also becomes
        // 1 after one call.
        ModeCounter--;
        if (ModeCounter <= 1)
        {
            ModeCounter = 1;
        }
    }
    //------------------------------------------
    public void BtnPlay()
    {
        
        // Besides opening the mode list, this triggers LoadAd on the first Play of the run and
        // resets the carousel to its first mode.
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallForPlayLanguageSelection();
        }
        if (LoadBool == false)
        {
            LoadAd();
            LoadBool = true;
        }
        ModeCounter = 1;
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }
    /// <summary>
    /// Opens the options panel. The control and back buttons there return to the main menu through
    /// BtnBackCtrl.
    /// </summary>
    public void BtnOption()
    {
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallForOptionsLanguageSelection();
        }
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(true);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }

    //------------------------------------------

    public void BtnMore()
    {
        // Opens a fixed external page through Application.OpenURL; the menu state is unchanged.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }
    public void BtnShare()
    {
        // Opens a fixed share page through Application.OpenURL, with the app's store link passed
        // as the shared address.
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.offroadcoach.busdriver");
    }

    public void BtnSound()
    {
        // Flips the stored value and the visible state. Whatever this sets, Update overwrites the
        // icons and music on the next frame from the new stored value: starting from "False", this
        // stores "True", so Update then shows the on icon and enables the music. Values other than
        // the two strings change nothing.
        if (PlayerPrefs.GetString("Sound Status") == "False")
        {
            SoundOffImage.SetActive(true);
            SoundONImage.SetActive(false);
            
            PlayerPrefs.SetString("Sound Status", "True");
            PlayerPrefs.Save();
            BckgroundMusic.SetActive(false);
        }
        else if (PlayerPrefs.GetString("Sound Status") == "True")
        {
            SoundOffImage.SetActive(false);
            SoundONImage.SetActive(true);
            
            PlayerPrefs.SetString("Sound Status", "False");
            PlayerPrefs.Save();
            BckgroundMusic.SetActive(true);
        }
    }

    public void BtnVibration()
    {
        // Flips the stored vibration value and shows the icon that matches the new value. Start's
        // normalisation ensures one of the two branches matches.
        if (PlayerPrefs.GetString("Vibration") == "False")
        {
            VibrationOffImage.SetActive(false);
            VibrationONImage.SetActive(true);
            
            PlayerPrefs.SetString("Vibration", "True");
            PlayerPrefs.Save();
        }
        else if (PlayerPrefs.GetString("Vibration") == "True")
        {
            VibrationOffImage.SetActive(true);
            VibrationONImage.SetActive(false);
            
            PlayerPrefs.SetString("Vibration", "False");
            PlayerPrefs.Save();
        }
    }
    
    public void BtnSteeringCtrl()
    {
        // Stores the control scheme as an integer: 2 from this button, 1 from the tilt button and
        // 0 from the touch button. Each then returns to the main menu through BtnBackCtrl.
        PlayerPrefs.SetInt("ControlSelect", 2);
        BtnBackCtrl();
    }
    public void BtnTiltCtrl()
    {
        PlayerPrefs.SetInt("ControlSelect", 1);
        BtnBackCtrl();
    }
    public void BtnTouchCtrl()
    {
        PlayerPrefs.SetInt("ControlSelect", 0);
        BtnBackCtrl();
    }
    /// <summary>
    /// Shared return to the main menu, also used as the back action of the options panel.
    /// </summary>
    public void BtnBackCtrl()
    {
        MainMenuPanel.SetActive(true);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }
    //UI FUNCION FOR MODESELECTION BTNS------------------
    public void BtnStartLevelAfterColorSelection()
    {
        // Tries each flag in turn and loads the scene for the one that is set. Because the
        // selection handlers keep at most one flag true, at most one LoadLevel call happens. A set
        // flag whose unlock key is not 1 leaves the colour panel open, and nothing loads.
        if (boolFreeModeSelected == true)
        {
            // Load runs up to its first yield inside StartCoroutine, so the activity indicator is
            // already started when LoadLevel is called on the next line.
            StartCoroutine(Load());
            Application.LoadLevel(1);
            foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
            {
                if (objpanelModeDescription != null)
                {
                    objpanelModeDescription.SetActive(false);
                }

            }
        }
        // Sneaky traffic loads scene 12, and only when its unlock key is 1; the inner check
        // repeats the outer one, so the result is the same.
        if (boolSneakyTrafficModeSelected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevelSneakyTraffcMd") == 1)
            {
                foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
                {
                    if (objpanelModeDescription != null)
                    {
                        objpanelModeDescription.SetActive(false);
                    }

                }
                if (PlayerPrefs.GetInt("UnlockedLevelSneakyTraffcMd") == 1)
                {
                    StartCoroutine(Load());
                    Application.LoadLevel(12);
                }
            }
        }
        // Tow levels 1 and 2 load scenes 13 and 14, each gated by a different key.
        if (boolTowModeLevel1Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevelRevrseChllngr&TowingMd") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(13);
            }
        }
        if (boolTowModeLevel2Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel2TowMode") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(14);
            }
        }

        //-------------Career Mode Level Classes--------------------
        if (boolCareerLevel1Selected == true)
        {
            // Career levels 1 to 6 load scenes 2 to 7. Level N other than 1 checks
            // UnlockedLevel(N+1), so level 2 checks UnlockedLevel3 and loads scene 3; level 1 has
            // no check.
            StartCoroutine(Load());
            Application.LoadLevel(2);
        }
        if (boolCareerLevel2Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel3") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(3);
            }

        }
        if (boolCareerLevel3Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel4") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(4);
            }

        }
        if (boolCareerLevel4Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel5") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(5);
            }

        }
        if (boolCareerLevel5Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel6") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(6);
            }

        }
        if (boolCareerLevel6Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel7") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(7);
            }

        }

        //------------Reverse Challenge Mode Classes-------------
        if (boolReverseLevel1Selected == true)
        {
            // Reverse levels 1 to 4 load scenes 8 to 11, each gated by the shared key of the same
            // number, for example UnlockedLevel8 for scene 8.
            if (PlayerPrefs.GetInt("UnlockedLevel8") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(8);
            }

        }
        if (boolReverseLevel2Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel9") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(9);
            }
        }
        if (boolReverseLevel3Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel10") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(10);
            }

        }
        if (boolReverseLevel4Selected == true)
        {
            if (PlayerPrefs.GetInt("UnlockedLevel11") == 1)
            {
                StartCoroutine(Load());
                Application.LoadLevel(11);
            }

        }
        // Tow ramp and race levels load scenes 15 to 22 with no unlock check here; the race
        // selection handlers do their own checks before setting the flag.
        if (boolTowRampModeSelected == true)
        {
                StartCoroutine(Load());
                Application.LoadLevel(15);

        }
        if (boolTowRampModeLevel2Selected == true)
        {
                StartCoroutine(Load());
                Application.LoadLevel(16);

        }
        if (boolRaceModeSelectedLevel1 == true)
        {
                StartCoroutine(Load());
                Application.LoadLevel(17);

        }
        if (boolRaceModeSelectedLevel2 == true)
        {
                StartCoroutine(Load());
                Application.LoadLevel(18);

        }

        if (boolRaceModeSelectedLevel3 == true)
        {
                StartCoroutine(Load());
                Application.LoadLevel(19);

        }

        if (boolRaceModeSelectedLevel4 == true)
        {
            StartCoroutine(Load());
            Application.LoadLevel(20);

        }
        if (boolRaceModeSelectedLevel5 == true)
        {
            StartCoroutine(Load());
            Application.LoadLevel(21);

        }
        if (boolRaceModeSelectedLevel6 == true)
        {
            StartCoroutine(Load());
            Application.LoadLevel(22);

        }
    }
    //============Mode Description Panels================
    public void BtnFreeModeSelection()
    {
        // The first of each mode's two handlers shows that mode's description panel, here index 0,
        // after hiding all the others and the race description. The "Descriptional" handler is the
        // confirm step.
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }

        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }

        if (AllPanelsDescriptions[0] != null)
        {
            AllPanelsDescriptions[0].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallFreeModeDescViewLanguage();
        }
    }
    /// <summary>
    /// Confirms free mode: sets its flag, clears every other flag and opens the colour panel. There
    /// is no unlock check, matching the unconditional scene 1 load.
    /// </summary>
    public void BtnFreeModeSelectionDescriptional()
    {
        boolFreeModeSelected = true;
        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;






        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }
    /// <summary>
    /// Shows description index 3 for sneaky traffic, whether or not the mode is unlocked; the
    /// unlock check happens only when the scene is started.
    /// </summary>
    public void BtnSneakyTrafficModeSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        if (AllPanelsDescriptions[3] != null)
        {
            AllPanelsDescriptions[3].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallSneakyTrafficModeDescViewLanguage();
        }
    }
    /// <summary>
    /// Confirms sneaky traffic without checking its key, so the colour panel opens even while the
    /// mode is locked, and BtnStartLevelAfterColorSelection then loads nothing.
    /// </summary>
    public void BtnSneakyTrafficModeSelectionDescriptional()
    {
        boolSneakyTrafficModeSelected = true;

        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolFreeModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }
    /// <summary>
    /// Shows description index 4 for the tow mode.
    /// </summary>
    public void BtnTowModeSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        if (AllPanelsDescriptions[4] != null)
        {
            AllPanelsDescriptions[4].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallTowingModeDescViewLanguage();
        }
    }
    /// <summary>
    /// Opens the tow level list only when the shared reverse-and-towing key is 1; otherwise the
    /// click does nothing and the description stays visible.
    /// </summary>
    public void BtnTowModeSelectionDescriptional()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelRevrseChllngr&TowingMd") == 1)
        {
            MainMenuPanel.SetActive(false);
            OptionPanel.SetActive(false);
            ModeSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(false);
            ExitPanel.SetActive(false);
            // This panel is not part of the five core panels, so BtnTowingLevelsSelectionBack has
            // to hide it explicitly.
            PanelTowBusLevelsSelection.SetActive(true);
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodCallSelecTowingLevelLanguage();
            }
            foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
            {
                if (objpanelModeDescription != null)
                {
                    objpanelModeDescription.SetActive(false);
                }
 
            }
        }
    }
    /// <summary>
    /// Tow level 1 opens the colour panel without a key check. The scene 13 load checks the shared
    /// reverse-and-towing key instead.
    /// </summary>
    public void BtnTowSingleBuseLevelSelection()
    {
        boolTowModeLevel1Selected = true;

        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
        
    }
    /// <summary>
    /// Tow level 2: the whole selection, including opening the colour panel, happens only when
    /// "UnlockedLevel2BusTowMode" is 1.
    /// </summary>
    public void BtnTowDoubleBusesLevelSelection()
    {

        if (PlayerPrefs.GetInt("UnlockedLevel2BusTowMode") == 1)
        {
            boolTowModeLevel2Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
           
        }
    }
    /// <summary>
    /// Shows description index 1 for career mode.
    /// </summary>
    public void BtnCareerSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }

        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }

        if (AllPanelsDescriptions[1] != null)
        {
            AllPanelsDescriptions[1].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallCareerModeDescViewLanguage();
        }
    }
    /// <summary>
    /// Moves from the career description to the career level list. There is no lock check, since
    /// career level 1 is always open.
    /// </summary>
    public void BtnCareerSelectionDescriptional()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(true);
        ExitPanel.SetActive(false);
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallSelecCareerLevelLanguage();
        }
    }
    /// <summary>
    /// Shows description index 2 for reverse challenge.
    /// </summary>
    public void BtnReverseChallengerSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        if (AllPanelsDescriptions[2] != null)
        {
            AllPanelsDescriptions[2].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallReverseChallengeModeDescViewLanguage();
        }
    }
    /// <summary>
    /// Opens the reverse challenge level list only when the shared key is 1. The core panels are
    /// switched here as well, so a locked click leaves the mode list showing.
    /// </summary>
    public void BtnReverseChallengerSelectionDescriptional()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelRevrseChllngr&TowingMd") == 1)
        {
            foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
            {
                if (objpanelModeDescription != null)
                {
                    objpanelModeDescription.SetActive(false);
                }
 
            }
            MainMenuPanel.SetActive(false);
            OptionPanel.SetActive(false);
            ModeSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(false);
            ReverseChallengerPanel.SetActive(true);
            ExitPanel.SetActive(false);
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodCallSelecReverseChallengeLevelLanguage();
            }
        }
    }
    /// <summary>
    /// Leaves the mode list for the main menu and closes every description. It also puts the modes
    /// view back on page 1 with the counter at 0, so the next visit starts in a consistent state.
    /// </summary>
    public void BtnModeSelectionBack()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        MainMenuPanel.SetActive(true);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);


        if (gobjModesPanel2 != null)
        {
            gobjModesPanel2.SetActive(false);
        }
        if (gobjModesPanel1 != null)
        {
            gobjModesPanel1.SetActive(true);
        }
        intShowModesMoreDown = 0;
    }
    /// <summary>
    /// Returns from the reverse challenge list to the mode list.
    /// </summary>
    public void BtnReverseChallengerSelectionBack()
    {
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
        ReverseChallengerPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }
    /// <summary>
    /// Returns from the tow level list to the mode list; the tow panel sits outside the core set,
    /// so it is hidden first.
    /// </summary>
    public void BtnTowingLevelsSelectionBack()
    {
        PanelTowBusLevelsSelection.SetActive(false);

        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
        ReverseChallengerPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }
    //UI FUNCTION FOR LEVELSELECTION BTNS---------------
    public void BtnLevel1()
    {
        // Career level 1 has no key check, in line with its lock-free load of scene 2.
        boolCareerLevel1Selected = true;
        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }
    public void BtnLevel2()
    {
        // Career buttons 2 to 6 each check UnlockedLevelCareer(N+1), so BtnLevel2 checks
        // UnlockedLevelCareer3. Without it the click is ignored and no flag changes.
        if (PlayerPrefs.GetInt("UnlockedLevelCareer3") == 1)
        {
            boolCareerLevel2Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnLevel3()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelCareer4") == 1)
        {
            boolCareerLevel3Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnLevel4()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelCareer5") == 1)
        {
            boolCareerLevel4Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnLevel5()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelCareer6") == 1)
        {
            boolCareerLevel5Selected = true;
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnLevel6()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelCareer7") == 1)
        {
            boolCareerLevel6Selected = true;
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    /// <summary>
    /// BtnLevel7 to BtnLevel10 are the reverse challenge buttons, setting reverse flags 1 to 4.
    /// BtnLevel7 has no key check, and its scene 8 load checks UnlockedLevel8.
    /// </summary>
    public void BtnLevel7()
    {
        boolReverseLevel1Selected = true;

        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }
    public void BtnLevel8()
    {
        // Worked trace: BtnLevel8 needs UnlockedLevelReverse9 to set reverse flag 2, then the
        // start method needs UnlockedLevel9 to load scene 9, and Lock8 hides only when both are 1.
        if (PlayerPrefs.GetInt("UnlockedLevelReverse9") == 1)
        {
            boolReverseLevel2Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    /// <summary>
    /// Reverse flag 3 is gated by UnlockedLevelReverse10 and leads to scene 10 under
    /// UnlockedLevel10.
    /// </summary>
    public void BtnLevel9()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelReverse10") == 1)
        {
            boolReverseLevel3Selected = true;

            boolReverseLevel4Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    /// <summary>
    /// Reverse flag 4 is gated by UnlockedLevelReverse11 and leads to scene 11 under
    /// UnlockedLevel11.
    /// </summary>
    public void BtnLevel10()
    {
        if (PlayerPrefs.GetInt("UnlockedLevelReverse11") == 1)
        {
            boolReverseLevel4Selected = true;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    /// <summary>
    /// Goes back to the mode list; ExitPanel is left as it is.
    /// </summary>
    public void BtnBackLevelSelection()
    {
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
    }
    /// <summary>
    /// Quits the app from the exit prompt. In the editor, Application.Quit does nothing.
    /// </summary>
    public void BtnYesClick()
    {
        Application.Quit();
    }
    /// <summary>
    /// Dismisses the exit prompt and returns to the main menu.
    /// </summary>
    public void BtnNoClick()
    {
        MainMenuPanel.SetActive(true);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }

    IEnumerator Load()
    {
        // Starts the platform activity indicator just before a scene load. The zero-second wait
        // only ends the coroutine; the indicator stays on until a later StopActivityIndicator,
        // such as the one in Start.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    /// <summary>
    /// Writes 1 to the shared level keys 3 to 11 and to the sneaky traffic, reverse-and-towing and
    /// tow level 2 keys. It does not touch the UnlockedLevelCareerN, UnlockedLevelReverseN, bus
    /// tow, ramp or race keys, so locks that also depend on those still follow their stored values.
    /// </summary>
    public void MethodForClearingAllLevelsAndModes()
    {
        PlayerPrefs.SetInt("UnlockedLevel3", 1);
        PlayerPrefs.SetInt("UnlockedLevel4", 1);
        PlayerPrefs.SetInt("UnlockedLevel5", 1);
        PlayerPrefs.SetInt("UnlockedLevel6", 1);
        PlayerPrefs.SetInt("UnlockedLevel7", 1);
        PlayerPrefs.SetInt("UnlockedLevel8", 1);
        PlayerPrefs.SetInt("UnlockedLevel9", 1);
        PlayerPrefs.SetInt("UnlockedLevel10", 1);

        PlayerPrefs.SetInt("UnlockedLevel11", 1);

        PlayerPrefs.SetInt("UnlockedLevelSneakyTraffcMd", 1);
        PlayerPrefs.SetInt("UnlockedLevelRevrseChllngr&TowingMd", 1);
        PlayerPrefs.SetInt("UnlockedLevel2TowMode", 1);
    }
    /// <summary>
    /// Closes the colour panel and clears all 22 flags, so the start method loads nothing until a
    /// new level is picked.
    /// </summary>
    public void MethodGoBackFromPanelBusColorSelection()
    {
        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(false);
        }
        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;

        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;

    }
    //===================RAMP Mode===========================
    public void BtnTowRAMPModeSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }


        // Shows description index 5 for the tow ramp mode.
        if (AllPanelsDescriptions[5] != null)
        {
            AllPanelsDescriptions[5].SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForTowRampModeChineseLanguage();
        }
    }
    /// <summary>
    /// Opens the ramp level list without any unlock check, then hides every description panel.
    /// </summary>
    public void BtnTowRAMPModeSelectionDescriptional()
    {
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
        if (PanelTowBusRAMPLevelsSelection != null)
        {
            PanelTowBusRAMPLevelsSelection.SetActive(true);
        }




        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }
 
        }
    }
    public void BtnTowingRAMPLevelsSelectionBack()
    {
        // Hides both the tow and the ramp level lists before restoring the mode list, so this back
        // action works from either list.
        PanelTowBusLevelsSelection.SetActive(false);

        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
        ReverseChallengerPanel.SetActive(false);
        ExitPanel.SetActive(false);
        if (PanelTowBusRAMPLevelsSelection != null)
        {
            PanelTowBusRAMPLevelsSelection.SetActive(false);
        }
    }
    /// <summary>
    /// Ramp level 1 has no key check and always opens the colour panel.
    /// </summary>
    public void BtnTowRampLevel1Selection()
    {
        boolTowRampModeSelected = true;
        boolTowRampModeLevel2Selected = false;
        //----------------------------------
        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;
        boolRaceModeSelectedLevel1 = false;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;
        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }
    public void BtnTowRampLevel2Selection()
    {
        // Ramp level 2 requires "UnlockedLevel2TowBusRampMode" to be 1; this is the same key that
        // Start uses for its lock icon.
        if (PlayerPrefs.GetInt("UnlockedLevel2TowBusRampMode") == 1)
        {
            boolTowRampModeLevel2Selected = true;
            boolTowRampModeSelected = false;
            //---------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }

    public void BtnShowMoreModesDown()
    {
        // Toggles between the two modes pages: 0 shows page 2 and stores 1, and 1 shows page 1 and
        // stores 0. Any other value shows neither page but still closes the descriptions below.
        if (intShowModesMoreDown == 0)
        {
            if (gobjModesPanel1 != null)
            {
                gobjModesPanel1.SetActive(false);
            }
            if (gobjModesPanel2 != null)
            {
                gobjModesPanel2.SetActive(true);
            }
            intShowModesMoreDown = 1;
        }
        else
        if (intShowModesMoreDown == 1)
        {
            if (gobjModesPanel1 != null)
            {
                gobjModesPanel1.SetActive(true);
            }
            if (gobjModesPanel2 != null)
            {
                gobjModesPanel2.SetActive(false);
            }
            intShowModesMoreDown = 0;
        }
        // Switching pages closes every open description, including the race one, so no description
        // from the previous page stays on screen.
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }

        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }
    }


    /// <summary>
    /// Opens the race level list and hides modes page 2 and all descriptions. The page counter is
    /// left as it is; BtnRaceSelectionBack resets it to 0 when it shows page 1.
    /// </summary>
    public void BtnRaceModeSelectionDesriptional()
    {
        if (gobjPanelRaceModeLevelsSelection != null)
        {
            gobjPanelRaceModeLevelsSelection.SetActive(true);
        }
        // The race list sits in place of modes page 2, so page 2 is hidden while it is open.
        if (gobjModesPanel2 != null)
        {
            gobjModesPanel2.SetActive(false);
        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(false);
        }
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }

        }
        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(false);
        LevelSelectionPanel.SetActive(false);
        ExitPanel.SetActive(false);
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodCallSelecCareerLevelLanguage();
        }
    }
    public void BtnRaceSelectionBack()
    {
        // Brings back modes page 1 and sets the counter to 0 to match, so the next page toggle
        // goes to page 2.
        intShowModesMoreDown = 0;
        if (gobjModesPanel1 != null)
        {
            gobjModesPanel1.SetActive(true);
        }
        if (gobjPanelRaceModeLevelsSelection != null)
        {
            gobjPanelRaceModeLevelsSelection.SetActive(false);
        }


        MainMenuPanel.SetActive(false);
        OptionPanel.SetActive(false);
        ModeSelectionPanel.SetActive(true);
        LevelSelectionPanel.SetActive(false);
        ReverseChallengerPanel.SetActive(false);
        ExitPanel.SetActive(false);
    }


    /// <summary>
    /// Race level 1 has no key check, like the other first levels.
    /// </summary>
    public void BtnRaceLevel1EasySelection()
    {
        boolRaceModeSelectedLevel1 = true;
        boolRaceModeSelectedLevel2 = false;
        boolRaceModeSelectedLevel3 = false;
        boolRaceModeSelectedLevel4 = false;
        boolRaceModeSelectedLevel5 = false;
        boolRaceModeSelectedLevel6 = false;
        //----------------------------------
        boolTowRampModeSelected = false;
        boolTowRampModeLevel2Selected = false;
        //----------------------------------
        boolReverseLevel4Selected = false;
        boolReverseLevel3Selected = false;
        boolReverseLevel2Selected = false;
        boolReverseLevel1Selected = false;

        boolCareerLevel6Selected = false;
        boolCareerLevel5Selected = false;
        boolCareerLevel4Selected = false;
        boolCareerLevel3Selected = false;
        boolCareerLevel2Selected = false;
        boolCareerLevel1Selected = false;

        boolTowModeLevel2Selected = false;
        boolTowModeLevel1Selected = false;

        boolSneakyTrafficModeSelected = false;

        boolFreeModeSelected = false;
        if (gobjPanelBusColorSelection != null)
        {
            gobjPanelBusColorSelection.SetActive(true);
        }
        if (objControllerLanugageClass != null)
        {
            objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
        }
    }

    /// <summary>
    /// Race levels 2 to 6 require "UnlockedLevelNRaceMode" to be 1, the same keys that Start uses
    /// for their lock buttons. For example, level 2 with the key at 0 keeps its lock visible and
    /// ignores the click.
    /// </summary>
    public void BtnRaceLevel2MediumSelection()
    {
        if (PlayerPrefs.GetInt("UnlockedLevel2RaceMode") == 1)
        {
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = true;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            //----------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }

    public void BtnRaceLevel3HardSelection()
    {
        if (PlayerPrefs.GetInt("UnlockedLevel3RaceMode") == 1)
        {
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = true;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            //----------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnRaceLevel4HardSelection()
    {
        if (PlayerPrefs.GetInt("UnlockedLevel4RaceMode") == 1)
        {
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = true;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            //----------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }
    public void BtnRaceLevel5HardSelection()
    {
        if (PlayerPrefs.GetInt("UnlockedLevel5RaceMode") == 1)
        {
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = true;
            boolRaceModeSelectedLevel6 = false;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            //----------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }

    public void BtnRaceLevel6HardSelection()
    {
        if (PlayerPrefs.GetInt("UnlockedLevel6RaceMode") == 1)
        {
            boolRaceModeSelectedLevel1 = false;
            boolRaceModeSelectedLevel2 = false;
            boolRaceModeSelectedLevel3 = false;
            boolRaceModeSelectedLevel4 = false;
            boolRaceModeSelectedLevel5 = false;
            boolRaceModeSelectedLevel6 = true;

            boolTowRampModeSelected = false;
            boolTowRampModeLevel2Selected = false;
            //----------------------------------
            boolReverseLevel4Selected = false;
            boolReverseLevel3Selected = false;
            boolReverseLevel2Selected = false;
            boolReverseLevel1Selected = false;

            boolCareerLevel6Selected = false;
            boolCareerLevel5Selected = false;
            boolCareerLevel4Selected = false;
            boolCareerLevel3Selected = false;
            boolCareerLevel2Selected = false;
            boolCareerLevel1Selected = false;

            boolTowModeLevel2Selected = false;
            boolTowModeLevel1Selected = false;

            boolSneakyTrafficModeSelected = false;

            boolFreeModeSelected = false;
            if (gobjPanelBusColorSelection != null)
            {
                gobjPanelBusColorSelection.SetActive(true);
            }
            if (objControllerLanugageClass != null)
            {
                objControllerLanugageClass.MethodForBusColorPanelChineseLanguage();
            }
        }
    }


    /// <summary>
    /// Shows the race description, which is kept outside AllPanelsDescriptions, after hiding every
    /// indexed description.
    /// </summary>
    public void BtnRaceModeSelection()
    {
        foreach (GameObject objpanelModeDescription in AllPanelsDescriptions)
        {
            if (objpanelModeDescription != null)
            {
                objpanelModeDescription.SetActive(false);
            }

        }
        if (gobjPanelRaceModeDescriptionView != null)
        {
            gobjPanelRaceModeDescriptionView.SetActive(true);
        }
    }


    /// <summary>
    /// BtnRaceNormal, BtnRaceMedium and BtnRaceHard load scenes 17, 18 and 19 directly, with no
    /// flag, unlock check or activity indicator.
    /// </summary>
    public void BtnRaceNormal()
    {
        Application.LoadLevel(17);
    }
    public void BtnRaceMedium()
    {
        Application.LoadLevel(18);
    }
    public void BtnRaceHard()
    {
        Application.LoadLevel(19);
    }
}
