/*
 * Pauses the TimeManager timer at start and exposes okPressed, which level managers poll to begin
 * play. startPlan enables the player's FlightSystem and unpauses the timer.
 */
using UnityEngine;

public class planActivator : MonoBehaviour {

	public GameObject player;
	public bool okPressed;

	private bool ok;
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		TimeManager.isTimerPaused = true;
		okPressed = false;
		ok = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// While no Player-tagged object is found, the search repeats and okPressed is forced to
		// true.
		if (!player && !ok) {
			player = GameObject.FindGameObjectWithTag("Player");
			okPressed = true;
				}
		
		}

	public void startPlan()
	{
		player.GetComponent<FlightSystem> ().enabled = true;
		TimeManager.isTimerPaused = false;
	}

	public void defaut()
	{
		okPressed = true;
	}
}
