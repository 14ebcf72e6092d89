using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Zooms the player's camera by the zoom Scrollbar: 0 is no zoom (field of view 60), 1 the most (10).
/// </summary>
public class zoommanager : MonoBehaviour
{
    private static zoommanager instance;
    public GameObject Slider;
    Camera playerCam;

    public static zoommanager Instance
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
    public void GetPlayer()
    {
        playerCam = GameObject.FindGameObjectWithTag("Player").GetComponent<Camera>();
    }
    // Nothing is zoomed until GetPlayer has found the camera.
    void Update()
    {
        if (playerCam != null)
        {
            playerCam.fieldOfView = 60f - 50f * Slider.GetComponent<Scrollbar>().value;
        }
    }
}
