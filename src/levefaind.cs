/*
 * When an object tagged Truck enters this trigger, reports a level failure to the GGameManager
 * three seconds later.
 */
using UnityEngine;

public class levefaind : MonoBehaviour {

	public GGameManager mGGameManager;
	// Use this for initialization
	void Start () {
		
		mGGameManager = FindObjectOfType<GGameManager> ();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Truck") 
		{
			Invoke ("levFaid", 3);
		}
	}

	void levFaid()
	{
		mGGameManager.levelFailed ();
	}
}
