/*
 * Static sound and rated flags outlive scene loads; volume is set to 1 or 0 from the sound flag,
 * and share and rate pages go to OpenURL.
 */
using UnityEngine;

public static class Common
{
    public static bool IsSoundOn = true;
    public static bool IsRated;

    public static void ChangeAudioVolume()
    {
        AudioListener.volume = IsSoundOn ? 1 : 0;
    }

    public static void OpenShare(string message)
    {
        Application.OpenURL("https://www.facebook.com/sharer/sharer.php?quote=" + System.Uri.EscapeDataString(message));
    }

    public static void OpenRate()
    {
        Application.OpenURL("market://details?id=com.example.game");
    }
}
