/*
 * Ten seconds after the scene starts, turns on the plan camera, starts the enemy jet's Animator
 * and sets the player's FlightSystem speed to 70.
 */
using UnityEngine;

public class lev5camera : MonoBehaviour {
	public GameObject planCamera;
	public planActivator mPlanActivator;
	public GameObject enemyJet;
	public GameObject player;

	private bool ok;
	// Use this for initialization
	void Start () {
		ok = false;
		Invoke ("actionOff", 10);
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void actionOff()
	{
		planCamera.SetActive (true);
		enemyJet.GetComponent<Animator> ().enabled = true;
		player.GetComponent<FlightSystem> ().Speed = 70;
		// Destroying its own object ends this component, so the switch runs only once.
		Destroy (gameObject);
	}
}
