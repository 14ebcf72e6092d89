/*
 * Drives the menu and in-game UI from GameManager.Instance.mainstate. Button handlers set that
 * state, and Update each frame shows the panel matching it and hides the others. Handlers also
 * pause and resume through Time.timeScale and SoundManager clips, load scenes by build index, and
 * keep progress in PlayerPrefs: five save slots, the UnlockedLevels count, carried health kits and
 * the control scheme. Scene 3 acts as the first mission, and slot values are shown as mission
 * numbers by subtracting two. UseHealth spends kits held by energymenager and shows its energy in
 * HealthPercentage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; Crowd reaches this component through Instance to end the game.
    /// </summary>
    private static GUIManager instance;
    public AudioSource mainAudio;
    public Image ECG;
    public GameObject headshot;
    public GameObject Health1;
    public GameObject Health2;
    public GameObject HealthFullMsg;
    public GameObject GetEnergyPack;
    public Text missionCompleteRewards;
    public Text TotalRewards;
    public Text GameOverHeading;
    public Text gameOverDesp;
    public Text HealthPercentage;
    public Text LoadSlot1txt;
    public Text LoadSlot2txt;
    public Text LoadSlot3txt;
    public Text LoadSlot4txt;
    public Text LoadSlot5txt;
    public Text SaveSlot1txt;
    public Text SaveSlot2txt;
    public Text SaveSlot3txt;
    public Text SaveSlot4txt;
    public Text SaveSlot5txt;
    public Text Instructiontext;

    public Text GettoBasetext;
    public bool meKilled;
    public bool Isplaying;
    public bool hittingOnTarget;
    /// <summary>
    /// Raised by OnOptions, OnRestart and MissionComplete, and lowered by BackinGame and OnResume.
    /// </summary>
    public bool StopScene;
    public bool Inoptions;

    public GameObject instructions;
    public GameObject SAvepanel;
    public GameObject LoadingImg;
    public GameObject zoomManager;
    public GameObject Zoomimg;
    public GameObject comingSoon;
    public GameObject HeadShotmsg;
    public GameObject mainMenuObj;
    public GameObject gameHUDObj;
    public GameObject pauseObj;
    public GameObject gameOverObj;
    public GameObject OptionsObj;
    public GameObject quitObj;
    public GameObject startObj;
    public GameObject MissioncompleteObj;
    public GameObject LoadObj;
    public GameObject healthSlider;




    public GameObject TiltButton;
    public GameObject TouchButton;
    public GameObject TiltButtonOFF;
    public GameObject TouchButtonOFF;
    public GameObject Bomb;
    public GameObject joystick;




    private float panelTime;
    public int what;
    public int j;




    /// <summary>
    /// Highest unlocked scene index. Start loads it from UnlockedLevels with a default of 3, the
    /// first mission scene, and MissionComplete raises it.
    /// </summary>
    public int Levels;




    private int unlocking;




    public GameObject left;
    public GameObject right;




    public static GUIManager Instance
    {
        get
        {
            return instance;
        }
    }




    void Awake() 
    {
        instance = this;
        // Time.timeScale carries over between scene loads, so it is reset to 1 here in case the
        // previous scene left it at 0.
        Time.timeScale = 1;
        // Keeps the device screen from dimming while the game runs.
        Screen.sleepTimeout=SleepTimeout.NeverSleep;
    }


    protected void Start()
    {
        // Slot1 holds scene 3 until a game is saved there.
        PlayerPrefs.SetInt("Slot1",PlayerPrefs.GetInt("Slot1",3));
        

        Levels = PlayerPrefs.GetInt("UnlockedLevels",3);
        
      
    }
    public void InstructionsOff()
    {
        instructions.SetActive(false);
        Isplaying = true;
    }
   
    public void SaveSlot1()
    {

        // A save stores the next scene index, so loading it resumes at the following mission. For
        // example, saving in scene 4 stores 5, which is shown as Mission 3.
        PlayerPrefs.SetInt("Slot1", Application.loadedLevel+1);
        SaveSlot1txt.text = "Mission "+(PlayerPrefs.GetInt("Slot1")-2);
        
    }
    public void SaveSlot2()
    {

        PlayerPrefs.SetInt("Slot2", Application.loadedLevel+1);
        SaveSlot2txt.text = "Mission " + (PlayerPrefs.GetInt("Slot2")-2);
    }
    public void SaveSlot3()
    {

        PlayerPrefs.SetInt("Slot3", Application.loadedLevel+1);
        SaveSlot3txt.text = "Mission " + (PlayerPrefs.GetInt("Slot3") - 2);
    }
      public void SaveSlot4()
    {

        PlayerPrefs.SetInt("Slot4", Application.loadedLevel+1);
        SaveSlot4txt.text = "Mission " + (PlayerPrefs.GetInt("Slot4") - 2);
    }
      public void SaveSlot5()
    {

        PlayerPrefs.SetInt("Slot5",Application.loadedLevel+1);
        SaveSlot5txt.text = "Mission " + (PlayerPrefs.GetInt("Slot5") - 2);
    }
    public void LoadSlot1()
    {
        // A stored 0 marks an empty slot, and the press then does nothing.
        if (PlayerPrefs.GetInt("Slot1", 0) == 0)
        { }
        else
        {
            // Pauses m1[0], the clip OnQuitInGame and MissionComplete start, before a mission
            // scene is loaded.
            SoundManager.Instance.m1[0].Pause();

            Application.LoadLevel(PlayerPrefs.GetInt("Slot1"));
            LoadingImg.SetActive(true);


            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        }
    }
    public void LoadSlot2()
    {
        if (PlayerPrefs.GetInt("Slot2", 0) == 0)
        { }
        else
        {
            SoundManager.Instance.m1[0].Pause();
            Application.LoadLevel(PlayerPrefs.GetInt("Slot2"));
            LoadingImg.SetActive(true);
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        }
    }
    public void LoadSlot3()
    {
        if (PlayerPrefs.GetInt("Slot3", 0) == 0)
        { }
        else
        {
            SoundManager.Instance.m1[0].Pause();
            Application.LoadLevel(PlayerPrefs.GetInt("Slot3"));
            LoadingImg.SetActive(true);
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        }
    }
    public void LoadSlot4()
    {
        if (PlayerPrefs.GetInt("Slot4", 0) == 0)
        { }
        else
        {
            SoundManager.Instance.m1[0].Pause();
            Application.LoadLevel(PlayerPrefs.GetInt("Slot4"));
            LoadingImg.SetActive(true);
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        }
    }
    public void LoadSlot5()
    {
        if (PlayerPrefs.GetInt("Slot5", 0) == 0)
        { }
        else
        {
            SoundManager.Instance.m1[0].Pause();
            Application.LoadLevel(PlayerPrefs.GetInt("Slot5"));
            LoadingImg.SetActive(true);
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        }
    }

    public void UseHealth()
    {
        // A kit can be used only below full energy. Each adds 50, capped at 100, so 70 becomes 120
        // and is cut back to 100.
        if (energymenager.Instance.playerenergy < 100)
        {
            if (energymenager.Instance.HealthKits > 0)
            {
                SoundManager.Instance.s1[2].Pause();
                energymenager.Instance.playerenergy += 50;
                if (energymenager.Instance.playerenergy > 100)
                {
                    energymenager.Instance.playerenergy = 100;
                }
                // HealthKits is still the count before use here, so two kits hide Health2 first
                // and one kit hides Health1.
                if (energymenager.Instance.HealthKits == 2)
                {
                    Health2.SetActive(false);
                }
                else
                {
                    Health1.SetActive(false);
                }
                energymenager.Instance.HealthKits--;
                // Shown as a whole percentage because energy is capped at 100.
                HealthPercentage.text = energymenager.Instance.playerenergy + "%";
               
            }
            else
            {
                // With no kits left, or at full energy below, a message shows for two seconds.
                // MsgDeactive hides both messages whichever one was shown.
                GetEnergyPack.SetActive(true);
                Invoke("MsgDeactive", 2.0f);
            }
        }

        else
        {
            HealthFullMsg.SetActive(true);
            Invoke("MsgDeactive", 2.0f);
        }
    }
    public void ZoomManagerOn()
    {
        zoomManager.SetActive(true);
        // GetZoom runs half a second later through Invoke, in scaled time, so it waits while the
        // game is paused.
        Invoke("GetZoom", 0.5f);
    }
    public void GetZoom()
    {
        zoommanager.Instance.GetPlayer();
    }

    public void OnOptions()
    {
     
        Inoptions = true;
        StopScene = true;
        // Controls is 0 for tilt and 1 for touch, with touch as the default. The lit and dimmed
        // buttons are set to match, as OnTilt and OnTOuch do.
        if (PlayerPrefs.GetInt("Controls",1)==0)
        {
            TiltButton.SetActive(true);
            TouchButton.SetActive(false);
            TiltButtonOFF.SetActive(false);
            TouchButtonOFF.SetActive(true);
        }
        else
        {
            TiltButton.SetActive(false);
            TouchButton.SetActive(true);      
            TiltButtonOFF.SetActive(true);
            TouchButtonOFF.SetActive(false);
        }
        SoundManager.Instance.onButtonClick();
        GameManager.Instance.mainstate = GameManager.MainStates.OPTIONS;
    }
    public void OnloadPanel()
    {
   
        GameManager.Instance.mainstate = GameManager.MainStates.LOAD;
        SoundManager.Instance.onButtonClick();

        // Only filled slots overwrite their labels; empty slots keep whatever text the panel
        // already has.
        if (PlayerPrefs.GetInt("Slot1", 0) != 0)
        {
            LoadSlot1txt.text = "Mission " + (PlayerPrefs.GetInt("Slot1") - 2);
        }
        if (PlayerPrefs.GetInt("Slot2", 0) != 0)
        {
            LoadSlot2txt.text = "Mission " + (PlayerPrefs.GetInt("Slot2") - 2);
        }

        if (PlayerPrefs.GetInt("Slot3", 0) != 0)
        {
            LoadSlot3txt.text = "Mission " + (PlayerPrefs.GetInt("Slot3") - 2);
        }
        if (PlayerPrefs.GetInt("Slot4", 0) != 0)
        {
            LoadSlot4txt.text = "Mission " + (PlayerPrefs.GetInt("Slot4") - 2);
        }
        if (PlayerPrefs.GetInt("Slot5", 0) != 0)
        {
            LoadSlot5txt.text = "Mission " + (PlayerPrefs.GetInt("Slot5") - 2);
        }
        // The load panel can be reached while time is stopped, so the time scale is restored here.
        Time.timeScale = 1;
    }    
    public void OnSavePanel()
    {
        SoundManager.Instance.onButtonClick();
        SAvepanel.SetActive(true);
       if (PlayerPrefs.GetInt("Slot1", 0) != 0)
       {
           SaveSlot1txt.text = "Mission " + (PlayerPrefs.GetInt("Slot1")-2);
       }
        if (PlayerPrefs.GetInt("Slot2", 0) != 0)
        {
            SaveSlot2txt.text = "Mission " + (PlayerPrefs.GetInt("Slot2") - 2);
        }
        
        if (PlayerPrefs.GetInt("Slot3", 0) != 0)
        {
            SaveSlot3txt.text = "Mission " + (PlayerPrefs.GetInt("Slot3") - 2);
        }
        if (PlayerPrefs.GetInt("Slot4", 0) != 0)
        {
            SaveSlot4txt.text = "Mission " + (PlayerPrefs.GetInt("Slot4") - 2);
        }
        if (PlayerPrefs.GetInt("Slot5", 0) != 0)
        {
            SaveSlot5txt.text = "Mission " + (PlayerPrefs.GetInt("Slot5") - 2);
        }
        Time.timeScale = 1;
    }
    public void BackFromSAve()
    {
        SoundManager.Instance.onButtonClick();
        SAvepanel.SetActive(false);
    }
    public void BackinGame()
    {
        // Undoes OnOptions: clears both flags and returns to the GAME state, so Update shows the
        // HUD again.
        Inoptions = false;
        StopScene = false;
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
    }
 
    public void MoreApps()
    {
        SoundManager.Instance.onButtonClick();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
    }
    public void share()
    {
        Debug.Log("INwshareee");
        SoundManager.Instance.onButtonClick();
        SocialNetworks.ShareURL("Modern Frontline U.S Commando", "https://play.google.com/store/apps/details?id=com.examplestudio.modern.frontline.commando.free");
    }
   
    void OnRight()
    {
        right.SetActive(true);
    }
    void OnLeft()
    {
        left.SetActive(true);
    }
   
    public void onShoot()
    {
        GunHanddle.instance.Shoot();
    }

    public void OnQuit()
    {
        Application.Quit();
    }

    public void OnQuitInGame()
    {
        // Swaps m1[1], which OnResume and NextMission start, for m1[0] before the menu scene loads
        // by name.
        SoundManager.Instance.m1[1].Pause();
        SoundManager.Instance.m1[0].Play();
        comingSoon.SetActive(false);
        Time.timeScale = 1f;
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        LoadingImg.SetActive(true);
        Application.LoadLevel("main menui");
    }
    public void soundoninquit()
    {
        SoundManager.Instance.m1[0].Play();
    }


    public void OnRestart()
    {
        GettoBasetext.text = string.Empty;
        SoundManager.Instance.m1[1].Play();
        StopScene = true;
        // Reloads the current scene by its build index, so the same mission restarts.
        Application.LoadLevel(Application.loadedLevel);
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        // The zoom scrollbar is reset only when zoommanager has a slider assigned.
        if (zoommanager.Instance.Slider != null)
        {
            zoommanager.Instance.Slider.GetComponent<Scrollbar>().value = 0f;
        }
        Time.timeScale = 1;
    }

    public void OnResume()
    {
        // s1[2] is the clip UseHealth pauses; resuming restarts it only when energy is 30 or
        // below.
        if (energymenager.Instance.playerenergy <= 30)
        {
            SoundManager.Instance.s1[2].Play();
        }
        SoundManager.Instance.m1[1].Play();
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        Time.timeScale = 1.0f; 
        // Unmutes whichever AudioSource FindObjectOfType returns first, the one OnPause muted.
        FindObjectOfType<AudioSource>().mute = false;
        StopScene = false;
    }

    public void OnPause()
    {
        // The same clips GameOver pauses, so they are silent while the pause panel is up.
        SoundManager.Instance.m1[1].Pause();
        SoundManager.Instance.s1[2].Pause();
        SoundManager.Instance.s1[3].Pause();
        Debug.Log("IN PAUSE");
        GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
        // A time scale of 0 freezes scaled-time movement and Invoke calls until OnResume or
        // another handler sets it back to 1.
        Time.timeScale = 0.0f;
        // Mutes whichever AudioSource FindObjectOfType returns first.
        FindObjectOfType<AudioSource>().mute = true;
    }
    public void ShowAd()
    {
        if (PlayerPrefs.GetInt("noads", 0) == 0)
        {
            AdsManager.Instance.ShowUnityAdmob();
        }
    }

    public void GameOver()
    {
        
      
        SoundManager.Instance.m1[1].Pause();
        SoundManager.Instance.s1[2].Pause();
        SoundManager.Instance.s1[3].Pause();
        SoundManager.Instance.s1[5].Pause();
        SoundManager.Instance.s1[6].Pause();
        SoundManager.Instance.s1[1].Pause();
        // Only the state is set here; Update shows gameOverObj on the next frame and, because of
        // its activeSelf guard, only once.
        GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;

        // s1[3] is stopped as well as paused, so it starts from the beginning when played again.
        SoundManager.Instance.s1[3].Stop();
        
        if (zoommanager.Instance.Slider != null)
        {
            zoommanager.Instance.Slider.GetComponent<Scrollbar>().value = 0f;
        }
        Time.timeScale = 0.0f;
    }
    public void GunSwitch()
    {
        GunHanddle.instance.SwitchGun();
    }
    public void MissionComplete()
    {
        
        // Clears the joystick's value so movement input does not carry over.
        joystick.GetComponent<CnControls.SimpleJoystick>().ResetVal();
        SoundManager.Instance.m1[1].Pause();
        SoundManager.Instance.m1[0].Play();
        SoundManager.Instance.s1[2].Pause();
        SoundManager.Instance.s1[1].Pause();
     
        StopScene = true;
       

        // Only completing the last unlocked level unlocks one more; a replay unlocks nothing.
        if (Application.loadedLevel >= Levels)
        {
            Levels++;
        }
       
        // Kits carry into the next mission through PlayerPrefs; OnPlayBtn resets them to 2 for a
        // new game.
        PlayerPrefs.SetInt("Kits", energymenager.Instance.HealthKits);
        GameManager.Instance.mainstate = GameManager.MainStates.MISSIONCOMPLETE;
        // Saved together with the state change, so the unlock survives a quit from the mission
        // complete panel.
        PlayerPrefs.SetInt("UnlockedLevels", Levels);
        
    }
    public void NextMission()
    {
        
        SoundManager.Instance.m1[0].Pause();
        SoundManager.Instance.m1[1].Play();
        SoundManager.Instance.s1[2].Pause();
        Time.timeScale = 1.0f;
        // Scene 12 is the last mission; completing it shows comingSoon and loads no scene.
        if (Application.loadedLevel == 12)
        {
            comingSoon.SetActive(true);
        }
        else
        {
     GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        // Missions are consecutive build indexes, so the next one is the current index plus one.
        Application.LoadLevel(Application.loadedLevel + 1);
        LoadingImg.SetActive(true);
        }
    }

    public void OnPlay()
    {
        SoundManager.Instance.onButtonClick();
        CrossMarket.Hide();
    }

    public void OnPlayBtn()
    {
        SoundManager.Instance.m1[0].Pause();
        LoadingImg.SetActive(true);

        // A new game starts with two kits, matching the Health1 and Health2 icons UseHealth hides.
        PlayerPrefs.SetInt("Kits", 2);
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        SoundManager.Instance.onButtonClick();
        
       
        // A new game always begins at scene 3, the first mission.
        Application.LoadLevel(3);
         
        StartCoroutine("MyRot");
    }

    public void OnTilt()
    {
        // 0 selects tilt, read back by OnOptions with a default of 1 for touch.
        PlayerPrefs.SetInt("Controls", 0);

        PlayerPrefs.Save();
        TiltButton.SetActive(true);
        TouchButton.SetActive(false);
        TiltButtonOFF.SetActive(false);
        TouchButtonOFF.SetActive(true);
        Debug.Log("Tilt Settings");
    }
    public void OnTOuch()
    {
        PlayerPrefs.SetInt("Controls", 1);

        TiltButton.SetActive(false);
        TouchButton.SetActive(true);
        TiltButtonOFF.SetActive(true);
        TouchButtonOFF.SetActive(false);
        Debug.Log("Touch Settings");
    }

    public void StartLevel()
    {
        SoundManager.Instance.onButtonClick();
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
    }
    public void BackTOMenu()
    {
        Time.timeScale = 1f;
        Inoptions = false;
        // Scenes 1 and 2 are treated as menu scenes; in any other scene Back returns to the pause
        // panel.
        if (Application.loadedLevel == 1 || Application.loadedLevel == 2)
        {
        SoundManager.Instance.onButtonClick();
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        quitObj.SetActive(false);
        }
        else
        {
        SoundManager.Instance.onButtonClick();
        GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
                                   
        }
    }


    public void Game1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.game.warrior.fire.kill.free&hl=en");
    }
    public void Game2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.sniper.killshot.boss.free&hl=en");
    }

    public void MsgDeactive()
    {
        GetEnergyPack.SetActive(false);
        HealthFullMsg.SetActive(false);
    }
    protected void Update()
    {
       
          
        // The Escape checks form one else-if chain, so a single press moves the state by one step.
        // MENU goes to QUIT and back, GAME goes to PAUSE through OnPause, OPTIONS goes to the menu
        // or pause, and LOAD goes to MENU. PAUSE, GAMEOVER and MISSIONCOMPLETE ignore Escape.
        if (Input.GetKeyDown(KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.MENU))
        {
            GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.QUIT))
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
            quitObj.SetActive(false);
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            Debug.Log("ingame");
            // The state is set to PAUSE before OnPause runs, which sets it again and stops time.
            GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
            OnPause();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS))
        {
            // As BackTOMenu: the menu in scenes 1 and 2, the pause panel in a mission.
            GameManager.Instance.mainstate = (Application.loadedLevel == 1 || Application.loadedLevel == 2) ? GameManager.MainStates.MENU : GameManager.MainStates.PAUSE;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && (GameManager.Instance.mainstate == GameManager.MainStates.LOAD))
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        
        // Most branches switch panels only while their own panel is inactive, so the SetActive
        // calls run once per state change. START matches no branch, so nothing changes until
        // GameManager moves to MENU.
        if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
        {
            startObj.SetActive(false);
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(true);
            LoadObj.SetActive(false);
            pauseObj.SetActive(false);
            MissioncompleteObj.SetActive(false);
            gameOverObj.SetActive(false);
            OptionsObj.SetActive(false);
            quitObj.SetActive(false);
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
        {
            HeadShotmsg.SetActive(false);
            Debug.Log("Enetring times");
            gameHUDObj.SetActive(true);
            mainMenuObj.SetActive(false);
            startObj.SetActive(false);
            pauseObj.SetActive(false);
            MissioncompleteObj.SetActive(false);
            gameOverObj.SetActive(false);
            LoadObj.SetActive(false);
            OptionsObj.SetActive(false);
            quitObj.SetActive(false);
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            startObj.SetActive(false);
            pauseObj.SetActive(true);

            MissioncompleteObj.SetActive(false);
            gameOverObj.SetActive(false);
            OptionsObj.SetActive(false);
            quitObj.SetActive(false);
             // PAUSE has no activeSelf guard, so its panels and a time scale of 0 are reapplied
             // every frame while paused.
             Time.timeScale = 0;
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER)
        {
            if (!gameOverObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                pauseObj.SetActive(false);
                MissioncompleteObj.SetActive(false);
                gameOverObj.SetActive(true);
                startObj.SetActive(false);
                OptionsObj.SetActive(false);
                // The noads preference decides whether AdsManager is called. The time scale ends
                // at 0 either way, since it is set again below.
                if (PlayerPrefs.GetInt("noads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdmob();
                }
                else
                {
                    Time.timeScale = 0;
                }
                quitObj.SetActive(false);
                Debug.Log("game");
                Debug.Log("TS : " + Time.timeScale);
                Time.timeScale = 0;
                Debug.Log("TS now: " + Time.timeScale);
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSIONCOMPLETE)
        {
            if (!MissioncompleteObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                MissioncompleteObj.SetActive(true);
                pauseObj.SetActive(false);
                gameOverObj.SetActive(false);
                startObj.SetActive(false);
                OptionsObj.SetActive(false);
                // Set before the AdsManager call, so the mission complete panel always starts with
                // time stopped.
                Time.timeScale = 0;
                quitObj.SetActive(false);
                if (PlayerPrefs.GetInt("noads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdmob();
                }
                else
                {
                    Time.timeScale = 0;
                }
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS)
        {
            if (!OptionsObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                startObj.SetActive(false);

                pauseObj.SetActive(false);
                MissioncompleteObj.SetActive(false);
                gameOverObj.SetActive(false);
                OptionsObj.SetActive(true);
                quitObj.SetActive(false);
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LOAD)
        {
            if (!LoadObj.activeSelf)
            {
                gameHUDObj.SetActive(false);
                mainMenuObj.SetActive(false);
                startObj.SetActive(false);

                pauseObj.SetActive(false);
                MissioncompleteObj.SetActive(false);
                gameOverObj.SetActive(false);
                LoadObj.SetActive(true);
                OptionsObj.SetActive(false);
                quitObj.SetActive(false);
            }
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
        {
            if (!quitObj.activeSelf)
            {
                gameHUDObj.SetActive(false);

                // QUIT keeps the main menu visible beneath the quit panel.
                mainMenuObj.SetActive(true);
                startObj.SetActive(false);

                pauseObj.SetActive(false);
                MissioncompleteObj.SetActive(false);
                gameOverObj.SetActive(false);
                OptionsObj.SetActive(false);
                quitObj.SetActive(true);
                if (PlayerPrefs.GetInt("noads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdmob();
                }
                else
                {
                    Time.timeScale = 0;
                }
            }
        }

       
    }
    IEnumerator MyRot()
    {
        
        // Waits four seconds of scaled time and then ends.
        yield return new WaitForSeconds(4f);
    }

}
