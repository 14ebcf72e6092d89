/*
 * Moves a civilian along up to four scene waypoints in A, B, C, D order, turning toward the
 * current one and stepping to it each frame, and ends the game shortly after the civilian is shot.
 * Start picks the walk or run animation and a random material. Update steers toward whichever of
 * the pA to pD flags is set, then moves the flag on once the civilian is within one unit of that
 * waypoint on x and z. BulletHit and CrowdDead stop movement, show blood and schedule
 * GUIManager.GameOver 2.5 seconds later.
 */
using UnityEngine;

public class Crowd : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so when a scene holds several civilians, Instance refers to whichever one ran
    /// Awake last.
    /// </summary>
    private static Crowd instance;
    public GameObject blood;
    public GameObject pointa;
    public GameObject pointb;
    public GameObject pointc;
    public int health = 100;
    public GameObject pointd;
    public bool SpecialCase;
    public float smooth = 2.0f;
    public bool iswalking;
    public bool isRunning;
    /// <summary>
    /// While the route is in progress exactly one of pA to pD is true. pA starts true, so every
    /// route begins at waypoint A, and after D all four flags are false.
    /// </summary>
    bool pA=true;
    bool pB;
    bool pC;
    bool pD;
    public Material[] mats;
    /// <summary>
    /// Fetched in Start, so walking, Running and CrowdDead rely on Start having already run.
    /// </summary>
    Animator anim;
    /// <summary>
    /// Units per second passed to MoveTowards. Running overwrites it with 4, while walking keeps
    /// the value set on the component.
    /// </summary>
    public float speed;

    public static Crowd Instance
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
        anim = gameObject.GetComponent<Animator>();
        // If both flags are set, Running runs second, so the animator ends in state 2 and speed is
        // 4.
        if (iswalking)
        {
            pA = true;
            walking();
            
        }
        if (isRunning)
        {
            pA=true;
            Running();
           
        }
        
        // Random.Range with int arguments excludes its upper bound, so this picks an index from 0
        // to 5, and mats needs at least six entries.
        gameObject.GetComponentInChildren<SkinnedMeshRenderer>().material = mats[UnityEngine.Random.Range(0, 6)];
    }
    protected void Update()
    {
        // A civilian that is neither walking nor running stays still; CrowdDead clears both flags.
        if (iswalking || isRunning)
        {
            if (pA == true)
            {

               
                Vector3 posToLookAtA = pointa.transform.position;
                Quaternion wantedRotationA = Quaternion.LookRotation(posToLookAtA - transform.position, Vector3.up);
                // Slerp with t = deltaTime * smooth closes a fixed share of the remaining angle
                // each frame, about 3 percent at 60 frames per second with smooth 2. The turn
                // therefore eases out rather than snapping.
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotationA, Time.deltaTime * smooth);
                // MoveTowards never overshoots, so the civilian stops exactly on the waypoint. The
                // full position is used, so height is followed too.
                transform.position = Vector3.MoveTowards(transform.position, pointa.transform.position, Time.deltaTime * speed);

            }
            else if (pB == true)
            {
                Vector3 posToLookAtB = pointb.transform.position;
                Quaternion wantedRotationB = Quaternion.LookRotation(posToLookAtB - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotationB, Time.deltaTime * smooth);
                transform.position = Vector3.MoveTowards(transform.position, pointb.transform.position, Time.deltaTime * speed);
            }
            else if (pC == true)
            {
                Vector3 posToLookAtC = pointc.transform.position;
                Quaternion wantedRotationC = Quaternion.LookRotation(posToLookAtC - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotationC, Time.deltaTime * smooth);
                transform.position = Vector3.MoveTowards(transform.position, pointc.transform.position, Time.deltaTime * speed);
            }
            else if (pD == true)
            {
                Vector3 posToLookAtD = pointd.transform.position;
                Quaternion wantedRotationD = Quaternion.LookRotation(posToLookAtD - transform.position, Vector3.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotationD, Time.deltaTime * smooth);
                transform.position = Vector3.MoveTowards(transform.position, pointd.transform.position, Time.deltaTime * speed);
            }


            if (pA == true)
            {
                // Arrival is an inclusive box of plus or minus one unit on x and z, and y is
                // ignored. For example, with pointa at (10, 0, 5), a civilian at (10.8, 3, 4.2)
                // counts as arrived.
                if (transform.position.x <= pointa.transform.position.x + 1)
                {
                    if (transform.position.x >= pointa.transform.position.x - 1)
                    {
                        if (transform.position.z <= pointa.transform.position.z + 1)
                        {
                            if (transform.position.z >= pointa.transform.position.z -1)
                            {
                                // Reaching A advances the target to B; the checks run in A, B, C,
                                // D order, so one frame advances further only when the civilian
                                // also stands in the next waypoint's box.
                                pB = true;
                                pA = false; pC = false; pD = false;
                            }




                        }
                    }
                }
            }
            if (pB == true)
            {
                if (transform.position.x <= pointb.transform.position.x + 1)
                {
                    if (transform.position.x >= pointb.transform.position.x - 1)
                    {
                        if (transform.position.z <= pointb.transform.position.z + 1)
                        {
                            if (transform.position.z >= pointb.transform.position.z -1)
                            {
                                pB = false;
                                pA = false; pC = true; pD = false;
                            }




                        }
                    }
                }
            }
            if (pC == true)
            {
                if (transform.position.x <= pointc.transform.position.x + 1)
                {
                    if (transform.position.x >= pointc.transform.position.x - 1)
                    {
                        if (transform.position.z <= pointc.transform.position.z + 1)
                        {
                            if (transform.position.z >= pointc.transform.position.z - 1)
                            {
                                pB = false;
                                pA = false; pC = false; pD = true;
                            }




                        }
                    }
                }
            }
            if (pD == true)
            {
                if (transform.position.x <= pointd.transform.position.x + 1)
                {
                    if (transform.position.x >= pointd.transform.position.x - 1)
                    {
                        if (transform.position.z <= pointd.transform.position.z + 1)
                        {
                            if (transform.position.z >= pointd.transform.position.z - 1)
                            {
                                // Once D is reached all four flags are false, so none of the
                                // steering branches runs and the civilian stays put, still in its
                                // walk or run animation.
                                pB = false; pC = false; pD = false;




                            }
                        }
                    }
                }
            }
        }
    }

    public void BulletHit()
    {
        CrowdDead();

       
    }
    public void CrowdDead()
    {

        // Clearing both flags stops a walking or running civilian where it dies.
        iswalking = false;
        isRunning = false;
        blood.SetActive(true);
        // CrowdState 3 is the death state, alongside 1 for walking and 2 for running set below.
        anim.SetInteger("CrowdState", 3);
        // Invoke calls the method by name, so renaming gameover silently drops this call. The
        // delay runs in scaled time, so it is held while Time.timeScale is 0.
        Invoke("gameover", 2.5f);
        
    }
    public void walking()
    {
        anim.SetInteger("CrowdState", 1);
    }
    public void Running()
    {
        speed = 4.0f;
        anim.SetInteger("CrowdState", 2);
    }

    public void gameover()
    {
        GUIManager.Instance.GameOver();
    }

}
