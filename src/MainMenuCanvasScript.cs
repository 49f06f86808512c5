/*
 * Runs the main menu: it fades the press icon between random colours and handles the share, rate,
 * play and sound buttons. Start records the icon's colour and picks a first target. FixedUpdate
 * then advances timeCount by half the step delta, so each fade takes about two seconds before it
 * picks a new target starting from where the fade ended. LoadSound reapplies the volume and swaps
 * the sound icon whenever the setting changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuCanvasScript : MonoBehaviour
{

    public Image iconPress;
    Color fromColor;
    Color toColor;
    float timeCount = 0;
    public Image iconSound;

    void Start()
    {
        fromColor = iconPress.color;
        toColor = RandomColor();

        LoadSound();
    }

    void FixedUpdate()
    {
        timeCount += Time.deltaTime / 2;
        if (timeCount > 1)
        {
            timeCount = 0;
            fromColor = iconPress.color;
            toColor = RandomColor();
        }

        iconPress.color = Color.Lerp(fromColor, toColor, timeCount);
    }
    Color RandomColor()
    {
        Color color;
        color.r = Random.Range(0.5f, 1f);
        color.g = Random.Range(0.5f, 1f);
        color.b = Random.Range(0.5f, 1f);
        // Alpha toggles against the current target, so successive targets alternate between 0.7
        // and 1; the first call sees the default alpha of 0 and gets 0.7.
        color.a = (toColor.a == 0.7f) ? 1f : 0.7f;
        return color;
    }

    public void ButtonFacebookClicked()
    {
        Common.OpenShare("I'm Play C0tra. Play with me!!");
    }
    public void ButtonRateClicked()
    {
        Common.OpenRate();
        // The game counts as rated as soon as the rate page is opened.
        Common.IsRated = true;
    }
    public void ButtonPlayClicked()
    {
        SceneManager.LoadScene("SelectMissionScene");
    }
    public void ButtonSoundClicked()
    {
        Common.IsSoundOn = !Common.IsSoundOn;
        LoadSound();
    }

    void LoadSound()
    {
        Common.ChangeAudioVolume();

        string spriteName = Common.IsSoundOn ? "icon_sound_on" : "icon_sound_off";
        // The path is built from the state, for example Image/Scene/icon_sound_on; if the asset is
        // missing, the cast yields null.
        iconSound.GetComponent<Image>().sprite = Resources.Load("Image/Scene/" + spriteName, typeof(Sprite)) as Sprite;
    }


	

}
