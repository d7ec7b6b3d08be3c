using UnityEngine;

public class level10hiding : MonoBehaviour {

	public GameObject congrateText;
	public GameObject nextBtn;
	// Use this for initialization
	void Start () {
		// Level index 9 shows the congratulation text in place of the next button.
		if ( PlayerPositionManager.currentLevel == 9)
		{
			congrateText.SetActive(true);
			nextBtn.SetActive(false);
		}
		else
		{
			congrateText.SetActive(false);
			nextBtn.SetActive(true);
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
