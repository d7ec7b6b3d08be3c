/*
 * Shows distanceText only when PlayerPositionManager.currentLevel is 4, deciding once when the
 * object wakes.
 */
using UnityEngine;

public class destanceTextHIde : MonoBehaviour
{
    public GameObject distanceText;

    void Awake()
    {
        // Checked only in Awake, so later level changes don't toggle it.
        if(PlayerPositionManager.currentLevel == 4)
        {
            distanceText.SetActive(true);
        }else
        {
            distanceText.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
