/*
 * After time seconds, turns on the plan camera, sets the player's speed to 70 and destroys its own
 * object, so this runs once.
 */
using UnityEngine;

public class level6camera : MonoBehaviour {

	public GameObject planCamera;
	public planActivator mPlanActivator;
	public GameObject player;
	public float time;
	private bool ok;
	// Use this for initialization
	void Start () {
		ok = false;
		Invoke ("actionOff", time);
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	void actionOff()
	{
		planCamera.SetActive (true);

		player.GetComponent<FlightSystem> ().Speed = 70;
		Destroy (gameObject);
	}
}
