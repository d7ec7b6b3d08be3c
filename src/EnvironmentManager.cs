/*
 * Shows one of three environment objects, chosen by the static current level in
 * PlayerPositionManager, once when the scene starts.
 */
using UnityEngine;

public class EnvironmentManager : MonoBehaviour {

    /// <summary>
    /// Needs at least three entries, because Start indexes 0 to 2 and throws
    /// IndexOutOfRangeException if fewer are assigned.
    /// </summary>
    public GameObject[] environment;

	void Awake () {
		
	}

    /// <summary>
    /// Unity calls this once before the first frame, so currentLevel must already be set by then;
    /// each case turns one entry on and the other two off.
    /// </summary>
    void Start()
    {
        // Levels 0, 6 and 8 show entry 0, levels 1 to 3 show entry 1, and levels 4, 5, 7 and 9
        // show entry 2; any other level matches no case and leaves all three unchanged.
        switch (PlayerPositionManager.currentLevel)
        {
            case 0:                
                environment[0].SetActive(true);
                environment[1].SetActive(false);
                environment[2].SetActive(false);
                break;

            case 1:
                environment[0].SetActive(false);
                environment[1].SetActive(true);
                environment[2].SetActive(false);
                break;

            case 2:
                environment[0].SetActive(false);
                environment[1].SetActive(true);
                environment[2].SetActive(false);
                break;

            case 3:
                environment[0].SetActive(false);
                environment[1].SetActive(true);
                environment[2].SetActive(false);
                break;

            case 4:
                environment[0].SetActive(false);
                environment[1].SetActive(false);
                environment[2].SetActive(true);
                break;

            case 5:
                environment[0].SetActive(false);
                environment[1].SetActive(false);
                environment[2].SetActive(true);
                break;

            case 6:
                environment[0].SetActive(true);
                environment[1].SetActive(false);
                environment[2].SetActive(false);
                break;

            case 7:
                environment[0].SetActive(false);
                environment[1].SetActive(false);
                environment[2].SetActive(true);
                break;

            case 8:
                environment[0].SetActive(true);
                environment[1].SetActive(false);
                environment[2].SetActive(false);
                break;

            case 9:
                environment[0].SetActive(false);
                environment[1].SetActive(false);
                environment[2].SetActive(true);
                break;
        }
    }
		
}
