using UnityEngine;

public class loadingofffff : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Hides the panels 0.9 seconds after Start; the string must match the method name.
        Invoke("loadkinfOf", 0.9f);
    }
	
    public void loadkinfOf()
    {
        GUIManager.Instance.LoadingImg.SetActive(false);
        GUIManager.Instance.comingSoon.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
		
	}
}
