using UnityEngine;

public class level2 : MonoBehaviour {

	public GameObject enemy;
	public bool complete;
	private GGameManager mGGameManager;
	// Use this for initialization
	void Start () {
		complete = false;
		mGGameManager = FindObjectOfType<GGameManager> ();


	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectWithTag ("Enemy");
		// Checked every frame; complete stops levelComplete from repeating once no Enemy-tagged
		// object remains.
		if (!enemy && !complete) 
		{
			mGGameManager.levelComplete();
			complete = true;		
		}
	}
}
