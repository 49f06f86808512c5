/*
 * Awake stores the newest instance in Instance; pausing sets timeScale to 0, shows the banner and
 * hides this control.
 */
using UnityEngine;

public class GamePlayControlScript : MonoBehaviour
{
    public static GamePlayControlScript Instance;
    public GameObject pauseBanner;

    void Awake()
    {
        Instance = this;
    }

    public void ShowControl(bool show)
    {
        gameObject.SetActive(show);
    }

    public void ButtonPauseClicked()
    {
        Time.timeScale = 0;
        pauseBanner.SetActive(true);
        ShowControl(false);
    }
}
