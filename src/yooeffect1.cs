/*
 * Makes the noaddbtn object pulse by growing and shrinking its scale every frame between min and
 * max, then restores unit scale when this component is disabled.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class yooeffect1 : MonoBehaviour {

	public float max;
	public float min;
	public GameObject noaddbtn;
	public bool positive =true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only the x scale is checked, and positive flips only at a bound, so it keeps its
		// direction in between.
		if (noaddbtn.transform.localScale.x >=max) {
			positive = false;
		} else if (noaddbtn.transform.localScale.x <=min) {
			positive =true;
		}

		if (positive) {
			// At 60 fps, deltaTime is about 0.0167, so the scale grows about 0.83% this frame.
			noaddbtn.transform.localScale *=1+Time.deltaTime/2;
		} else {
			noaddbtn.transform.localScale *= 1-Time.deltaTime/2;
		}
	}

	void OnDisable(){
		// Reset to one, not to min or max, so the next pulse starts from unit size.
		noaddbtn.transform.localScale = Vector3.one;
	}

}
