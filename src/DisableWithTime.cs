using UnityEngine;

/// <summary>
/// Hides its own GameObject after timeToDisable seconds, restarting the countdown each time it is
/// enabled.
/// </summary>
public class DisableWithTime : MonoBehaviour
{

    public float timeToDisable;
    float timeTemp;

    // Use this for initialization
    protected void Start()
    {
        timeTemp = timeToDisable;
    }

    protected void OnEnable()
    {
        // Resetting here lets a pooled object be re-enabled and run the full timeout again.
        timeTemp = timeToDisable;
    }

    // Update is called once per frame
    protected void Update()
    {

        // Uses scaled time, so the countdown freezes while Time.timeScale is 0 during pause or
        // game over.
        timeTemp -= Time.deltaTime;
        if (timeTemp < 0)
        {
            gameObject.SetActive(false);
        }

    }
}
