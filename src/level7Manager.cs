using UnityEngine;

public class level7Manager : MonoBehaviour {

	public GameObject player;
	public planActivator mPlanActivator;
	public GameManager mGameManager;
	public GGameManager mGGameManager;

	private bool complete;
	public bool ok;
	// Use this for initialization
	void Start () {
		ok = false;
		mGGameManager = FindObjectOfType<GGameManager> ();
		complete = false;
	}
	
	// Update is called once per frame
	void Update () {

		
		// Both lookups retry every frame until something is found.
		if (!mGameManager) 
		{
			mGameManager = FindObjectOfType<GameManager>();
		}
		if (!player) {
			player = GameObject.FindGameObjectWithTag ("Player");
		} 
		else if (mPlanActivator.okPressed && !ok) 
		{
			player.GetComponent<FlightSystem> ().Speed = 70;
			ok = true;
		}


		// Once a GameManager is found, completion is checked when Killed equals exactly 2;
		// complete stops repeats.
		if (mGameManager && mGameManager.Killed == 2 && !complete) 
		{
			mGGameManager.levelComplete();
			complete = true;		
		}
	}
}
