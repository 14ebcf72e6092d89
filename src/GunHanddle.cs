using UnityEngine;

/// <summary>
/// Fires along the player's camera and switches between the guns.
/// </summary>
public class GunHanddle : MonoBehaviour
{
    public static GunHanddle instance;
    public GameObject[] guns;
    int shownGun;
    RaycastHit hit;

    void Awake()
    {
        instance = this;
    }
    public void Shoot()
    {
        Transform cam = GameObject.FindGameObjectWithTag("Player").GetComponent<Camera>().transform;
        if (Physics.Raycast(cam.position, cam.forward, out hit, 1000f))
        {
            // The script may sit on the hit object or on its parent.
            Crowd civilian = OnHitOrParent<Crowd>();
            Enemies enemy = OnHitOrParent<Enemies>();
            if (civilian != null)
            {
                civilian.BulletHit();
            }
            else if (enemy != null)
            {
                enemy.BulletHit();
            }
        }
    }
    T OnHitOrParent<T>()
    {
        T found = hit.collider.GetComponent<T>();
        if (found == null && hit.collider.transform.parent != null)
        {
            found = hit.collider.transform.parent.GetComponent<T>();
        }
        return found;
    }
    // guns[0] is shown at the start; the last wraps round to the first.
    public void SwitchGun()
    {
        guns[shownGun].SetActive(false);
        shownGun = (shownGun + 1) % guns.Length;
        guns[shownGun].SetActive(true);
    }
}
