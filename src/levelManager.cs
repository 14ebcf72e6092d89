/*
 * Awake stores this object in a static field so other scripts can reach it through Instance. Start
 * resets GUIManager's playing and stop flags, hides the loading image and shows the instructions
 * panel. It then picks the instruction text by the loaded scene's build index, from 3 to 12. Any
 * other index leaves the existing text unchanged. The public fields are not used here.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelManager : MonoBehaviour {

    /// <summary>
    /// This field is null until an Awake runs, and each new levelManager overwrites it.
    /// </summary>
    private static levelManager instance;
    public bool CallOnce;

    public int enemiesNum;
    public GameObject ActionCamera;
    public int LevelNum;
    public GameObject endGametrigger;
    public GameObject SecondaryBag;

	public static levelManager Instance
	{
		get
		{
			return instance;
		}
	}

	// Use this for initialization
	void Awake () {

        // Awake runs before any Start, so other scripts' Start methods can already use Instance.
        instance = this;

    }
	void Start () {

        // GUIManager.Instance must already exist when this scene starts, because every line below
        // goes through it.
        GUIManager.Instance.Isplaying = false;
        GUIManager.Instance.StopScene = false;
        GUIManager.Instance.LoadingImg.SetActive(false);
        GUIManager.Instance.instructions.SetActive(true);
        // Application.loadedLevel is the build index of the loaded scene. Each check is separate
        // but at most one can match; for example, index 7 gives the ground basecamp text.
        if (Application.loadedLevel == 3)
        {
            GUIManager.Instance.Instructiontext.text = "Shoot the guards at the entry gate & Enter the base";
        }

        if (Application.loadedLevel == 4)
        {
            GUIManager.Instance.Instructiontext.text = "Kill 3 enemy soldiers guarding the base from the watch towers";
        }

        if (Application.loadedLevel == 5)
        {
            GUIManager.Instance.Instructiontext.text = "Shoot the remaining soldiers at the watch towers & clear the area";
        }

        if (Application.loadedLevel == 6)
        {
            GUIManager.Instance.Instructiontext.text = "Without being noticed, shoot the guards at this gate";
        }

        if (Application.loadedLevel == 7)
        {
            GUIManager.Instance.Instructiontext.text = "Kill the 3 soldiers guarding the basecamp on the ground before they alert rest of the soldiers";
        }

        if (Application.loadedLevel == 8)
        {
            GUIManager.Instance.Instructiontext.text = "Use radar and track the enemies and eliminate them";
        }

        if (Application.loadedLevel == 9)
        {
            GUIManager.Instance.Instructiontext.text = "Some of the soldiers might have been alerted. Kill them before they take precautionary measures";
        }

        if (Application.loadedLevel == 10)
        {
            GUIManager.Instance.Instructiontext.text = "Kill the soldiers near the Commandent's office and clear the area";
        }

        if (Application.loadedLevel == 11)
        {
            GUIManager.Instance.Instructiontext.text = "Follow the radar, kill the soldiers that are heading towards you";
        }

        if (Application.loadedLevel == 12)
        {
            GUIManager.Instance.Instructiontext.text = "They spotted you!! Kill all the enemy soldiers heading towards you";
        }

    }	
	// Update is called once per frame
	void Update () {

    }
}
