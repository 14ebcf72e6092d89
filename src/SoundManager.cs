using UnityEngine;

/// <summary>
/// Holds the music (m1: 0 menu, 1 mission) and the effects (s1: 0 click, 2 low-energy heartbeat).
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager instance;
    public AudioSource[] m1;
    public AudioSource[] s1;

    public static SoundManager Instance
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
    public void onButtonClick()
    {
        s1[0].Play();
    }
}
