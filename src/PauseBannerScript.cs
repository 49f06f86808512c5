/*
 * Handles the pause banner's buttons. Both exit buttons reset Time.timeScale to 1 so the game
 * doesn't stay frozen. Resume hides the banner and shows the gameplay controls again. The sound
 * button toggles the shared setting and relabels the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseBannerScript : MonoBehaviour
{

    public Text textSound;    
   


    void Start()
    {

        LoadSound();
    }
    public void ButtonResumeClicked()
    {        
        Time.timeScale = 1;
        gameObject.SetActive(false);
        GamePlayControlScript.Instance.ShowControl(true);
    }

    public void ButtonMainMenuClicked()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenuScene");
        GamePlayControlScript.Instance.ShowControl(true);
    }
    public void ButtonSoundClicked()
    {
        Common.IsSoundOn = !Common.IsSoundOn;
        LoadSound();
    }

    void LoadSound()
    {
        Common.ChangeAudioVolume();

        textSound.text = Common.IsSoundOn ? "SOUND:ON" : "SOUND:OFF";
    }
}
