using UnityEngine;

public class level6 : MonoBehaviour 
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
		// Fails the level at once, with no delay.
		if (col.gameObject.tag == "Enemy") 
		{
			mGGameManager.levelFailed();		
		}
	}
}
