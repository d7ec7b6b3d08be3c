/*
 * Runs an intro sequence: the player starts at speed 2. After 5 seconds the action camera replaces
 * the fighter jet camera for 10 seconds. Then the jet camera returns and the player speeds up to
 * 70. Separately, it reports level completion three seconds after no Enemy-tagged object is found.
 */
using UnityEngine;

public class levelManager : MonoBehaviour {

	public GameObject enemy;
	private GGameManager mGGameManager;
	public bool complete;
	public GameObject actionCamera;
	public GameObject fighterJEtCamera;
	public GameObject player;
	public GameObject objective;
	// Use this for initialization
	void Start () {
		complete = false;
		mGGameManager = FindObjectOfType<GGameManager> ();
		Invoke ("CameraAction", 5f);
		player = GameObject.FindGameObjectWithTag ("Player");
		player.transform.GetComponent<FlightSystem>().Speed = 2;
	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		if(!enemy && !complete)
		{
			Invoke ("levComplete", 3f);
			complete = true;		
		}
	}

	void levComplete()
	{
		mGGameManager.levelComplete ();
	}


	void CameraAction()
	{
		actionCamera.SetActive (true);
		fighterJEtCamera.SetActive (false);
		// The objective object is shown only while currentLevel is 0, and resetCamera hides it
		// again under the same check.
		if (PlayerPositionManager.currentLevel == 0) {
			objective.SetActive (true);
				}
		Invoke ("resetCamera", 10);

	}

	void resetCamera()
	{
		actionCamera.SetActive (false);
		fighterJEtCamera.SetActive (true);
		if (PlayerPositionManager.currentLevel == 0) 
		{
			objective.SetActive(false);				
		}
		player.transform.GetComponent<FlightSystem> ().Speed = 70;
	}

}
