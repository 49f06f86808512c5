/*
 * Grows the listed transforms from zero to full size after a half-second delay and loads scenes
 * for the mission and back buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SelectMissionScript : MonoBehaviour
{
    public List<Transform> listScale;
    float timeCount = 0;
    bool show;
    float scale;
    void Start()
    {
        scale = 0;
        foreach (Transform trans in listScale)
        {
            trans.localScale = new Vector3(scale, scale, 1);
        }
    }

    void Update()
    {
        timeCount = timeCount + Time.deltaTime;
        // Once the delay has passed, timeCount resets. From then on, scale equals the seconds
        // since growth began: for example, 0.4 s gives 0.4. Lerp clamps the value, so growth stops
        // at 1.
        if (!show && timeCount > 0.5)
        {
            timeCount = 0;
            show = true;
        }
        if (show)
        {
            if (scale < 1)
            {
                scale = Mathf.Lerp(0, 1, timeCount / 1f);
                foreach (Transform trans in listScale)
                {
                    trans.localScale = new Vector3(scale, scale, 1);
                }

            }
        }
    }

    public void ButtonClicked(int mission)
    {
        // Only mission 1 loads a scene; any other value does nothing.
        if (mission == 1)
        {
            SceneManager.LoadScene("GamePlayScene");
        }
    }

    public void ButtonBackClicked()
    {
        SceneManager.LoadScene("MainMenuScene");
    }
}
