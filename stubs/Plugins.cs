// Stand-ins for the outside code that src/ calls beside the engine and the UI plug-in:
// SocialPlugin (the phone's toast, logged), gameplayProperties (the ad service is not rebuilt: an
// interstitial that is asked for is logged), and the namespaces P31.Rest and
// MyJSONfromGitHub_Namespace, which MovementOfToolsThird imports and does not use.
using UnityEngine;

public static class SocialPlugin
{
    public static void makeToast(string message)
    {
        Debug.Log("Toast: " + message);
    }
}

public class gameplayProperties : MonoBehaviour
{
    public static gameplayProperties instance;

    public gameplayProperties()
    {
        instance = this;
    }

    public void ShowInterstitial()
    {
        Debug.Log("Ads: interstitial asked for");
    }
}

namespace P31.Rest
{
}

namespace MyJSONfromGitHub_Namespace
{
}
