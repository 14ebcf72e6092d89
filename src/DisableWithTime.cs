using UnityEngine;

/// <summary>
/// Hides its own GameObject after timeToDisable seconds, restarting the countdown each time it is
/// enabled.
/// </summary>
public class DisableWithTime : MonoBehaviour
{

    public float timeToDisable;
    float timeLeft;

    // Use this for initialization
    protected void Start()
    {
        timeLeft = timeToDisable;
    }

    protected void OnEnable()
    {
        // Resetting here lets a pooled object be re-enabled and run the full timeout again.
        timeLeft = timeToDisable;
    }

    // Update is called once per frame
    protected void Update()
    {

        // Uses scaled time, so the countdown freezes while Time.timeScale is 0 during pause or
        // game over.
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            gameObject.SetActive(false);
        }

    }
}
