// Stand-ins for the plug-ins the game calls: the on-screen stick (CnControls), sharing (SocialNetworks),
// cross-promotion (CrossMarket) and the ad service (AdsManager). They print what they are asked; no ad is
// shown, and none of them sets or reads the purchase flag "noads".
using System;
using UnityEngine;

namespace CnControls
{
    public class SimpleJoystick : MonoBehaviour
    {
        public Vector2 offset;

        public void ResetVal()
        {
            offset = Vector2.zero;
        }
    }
}

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("Share: " + title + " " + url);
    }
}

public static class CrossMarket
{
    public static void Hide()
    {
        Console.WriteLine("Cross-promotion hidden");
    }
}

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public int Requests { get; private set; }

    public void ShowUnityAdmob()
    {
        Requests++;
        Console.WriteLine("Ad requested (none shown)");
    }

    public void ShowInterstitial()
    {
        Requests++;
        Console.WriteLine("Interstitial ad requested (none shown)");
    }
}
