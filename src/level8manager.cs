/*
 * Slows the player to speed 2 at start. The first time planActivator's okPressed is set, it
 * switches from the plan camera to the action camera. It reports level completion three seconds
 * after no Enemy-tagged object is found.
 */
using UnityEngine;

public class level8manager : MonoBehaviour {

	public GameObject enemy;
	private GGameManager mGGameManager;
	public bool complete;
	public planActivator mPlanActivator;
	
	private bool ok;
	public GameObject planCamera;
	public GameObject actionCamera;
	public GameObject player;
	// Use this for initialization
	void Start () {
		complete = false;
		ok = false;
		mGGameManager = FindObjectOfType<GGameManager> ();
		player = GameObject.FindGameObjectWithTag ("Player");
		player.GetComponent<FlightSystem>().Speed = 2;
	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		// complete makes the delayed completion call fire only once.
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
	}
	void leveComplete()
	{
		mGGameManager.levelComplete ();
	}
}
