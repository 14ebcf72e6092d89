/*
 * Holds the shared UI state that GUIManager reads each frame to choose its panel and that button
 * handlers change. Start sets START, and a four-second Invoke moves the state to MENU.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    private static GameManager instance;
    public MainStates mainstate;
    public enum MainStates
    {
        START,
        MENU,
        GAME,
        GAMEOVER,
        PAUSE,
        MISSIONCOMPLETE,
        OPTIONS,
        LOAD,
        QUIT
    }

    public static GameManager Instance
    {
        get
        {
            return instance;
        }
    }
    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    protected void Start()
    {
        mainstate = MainStates.START;
        // Invoke uses scaled time, so START would last longer than four seconds if the time scale
        // were below 1.
        Invoke("ShowMenu", 4.0f);

    }
    void ShowMenu()
    {
        mainstate = MainStates.MENU;
    }
    // Update is called once per frame
    protected void Update()
    {

    }
}
