using UnityEngine;

public class level5failed : MonoBehaviour 
{
	private GGameManager mGGameManager;
	// Use this for initialization
	void Start () {
		mGGameManager = FindObjectOfType<GGameManager> ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Enemy") 
		{
			// An Enemy touching this trigger fails the level 3 seconds later; repeated entries
			// queue repeated calls.
			Invoke ("leveFailed", 3f);
		}
	}


	void leveFailed()
	{
		mGGameManager.levelFailed ();
	}
}
