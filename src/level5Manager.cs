/*
 * Slows the player to speed 2 at start. When the planActivator reports okPressed, switches from
 * the plan camera to the action camera. Each frame it shows the player-to-enemy distance, and it
 * reports level completion three seconds after no Enemy-tagged object is found.
 */
using UnityEngine;
using UnityEngine.UI;

public class level5Manager : MonoBehaviour {

	public GameObject enemy;
	private GGameManager mGGameManager;
	public bool complete;
	public planActivator mPlanActivator;

	private bool ok;
	public GameObject planCamera;
	public GameObject actionCamera;
	public Text distance;
	public GameObject player;
	// Use this for initialization
	void Start () {
		complete = false;
		ok = false;
		mGGameManager = FindObjectOfType<GGameManager> ();
		player = GameObject.FindGameObjectWithTag ("Player");
		player.GetComponent<FlightSystem> ().Speed = 2;
	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		if(!enemy && !complete)
		{
			Invoke ("leveComplete", 3f);
			complete = true;		
		}
		if (mPlanActivator.okPressed && !ok) {
			actionCamera.SetActive(true);
			planCamera.SetActive(false);
			ok = true;
		}

		// The distance is in world units and is shown as the float converted straight to a string.
		if(enemy)
		{
			distance.text = Vector3.Distance(player.transform.position, enemy.transform.position)+"";
		}
	}

	void leveComplete()
	{
		mGGameManager.levelComplete ();
	}
}
