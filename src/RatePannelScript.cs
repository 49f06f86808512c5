using UnityEngine;

public class RatePannelScript : MonoBehaviour
{
    void Start()
    {
    }

    public void ButtonClicked(bool openRate)
    {
        if (openRate)
        {
            Common.OpenRate();
        } 
        // The panel is marked rated and destroyed whether or not the rate page was opened.
        Common.IsRated = true;
        Destroy(gameObject);
    }
}
