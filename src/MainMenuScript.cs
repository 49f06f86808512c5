/*
 * Quits the application while Escape is held, checked every physics step.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.Escape))
        {            
            Application.Quit();
        }        
    }
}
