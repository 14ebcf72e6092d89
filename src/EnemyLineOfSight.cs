/*
 * Each frame while the parent's Enemies component reports alive, this counts down timeStep and
 * then raycasts up to 80 units toward the object tagged Player. A hit on the player makes the
 * parent shoot, lights a left or right on-screen indicator and calls energymenager's hit, then
 * waits 2 seconds. Any other hit counts as a miss; after 7 misses the parent resumes walking and
 * this component disables itself.
 */
using UnityEngine;

public class EnemyLineOfSight : MonoBehaviour {

    RaycastHit hit;
    public float timeStep;
    public Transform Target;
    public int HitPlayer;
    public float missedShotCount;
	// Use this for initialization
	void Start () {
        // The target is looked up only once, so an object tagged Player must already be in the
        // scene when this starts.
        Target = GameObject.FindGameObjectWithTag("Player").transform;
    }
	
	// Update is called once per frame
	void Update () {
        // The parent object must carry an Enemies component, because it is fetched here every
        // frame.
        if (transform.parent.GetComponent<Enemies>().IsDead == false)
        {
            timeStep -= Time.deltaTime;
            if (timeStep <= 0)
            {
                // If the ray hits nothing, timeStep is never reset, so the raycast repeats every
                // frame until something is hit.
                if (Physics.Raycast(transform.position, Target.position - transform.position, out hit, 80f))
                {
                    Debug.DrawRay(transform.position, Target.position - transform.position, Color.yellow);
                    print("There is something in front of the object!");

                    Debug.Log(hit.collider.name);
                    if (hit.collider.tag == "Player")
                    {
                        transform.parent.GetComponent<Enemies>().Shoot();

                        missedShotCount = 0;
                        Camera cam = FindObjectOfType<Camera>();
                        Vector2 pos = cam.WorldToScreenPoint(transform.position);
                        Debug.Log(" Point of [player on screen " + pos);
                        // Screen.width / 2 uses integer division; with a width of 1920 and pos.x
                        // of 700, 960 - 700 > 0 gives left, and an exactly centred enemy gives
                        // neither.
                        if ((Screen.width / 2) - pos.x > 0)
                        {
                            GUIManager.Instance.left.SetActive(true);
                        }
                        if ((Screen.width / 2) - pos.x < 0)
                        {
                            GUIManager.Instance.right.SetActive(true);
                        }
                        energymenager.Instance.hit();

                        HitPlayer = 0;
                        timeStep = 2;
                    }
                    else
                    {
                        missedShotCount++;
                        // The count resets on each player hit, so seven misses in a row are
                        // needed.
                        if (missedShotCount >= 7)
                        {
                            transform.parent.GetComponent<Enemies>().ResumeWalk();
                            // Disabling stops Update, and the count is cleared so a later
                            // re-enable starts fresh.
                            enabled = false;
                            missedShotCount = 0;
                        }

                        timeStep = 2;
                    }
                }
            }
        }
    }

}
