using UnityEngine;

/// <summary>
/// The player's energy and health kits; each enemy hit takes 10 energy.
/// </summary>
public class energymenager : MonoBehaviour
{
    private static energymenager instance;
    public int playerenergy = 100;
    public int HealthKits;

    public static energymenager Instance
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
    void Start()
    {
        // OnPlayBtn stores two kits and MissionComplete what is left; one icon is shown for each kit.
        HealthKits = PlayerPrefs.GetInt("Kits");
        GUIManager.Instance.Health1.SetActive(HealthKits >= 1);
        GUIManager.Instance.Health2.SetActive(HealthKits >= 2);
    }
    public void hit()
    {
        playerenergy -= 10;
        GUIManager.Instance.HealthPercentage.text = playerenergy + "%";
        if (playerenergy <= 30)
        {
            SoundManager.Instance.s1[2].Play();
        }
        if (playerenergy <= 0)
        {
            GUIManager.Instance.meKilled = true;
            GUIManager.Instance.GameOver();
        }
    }
}
