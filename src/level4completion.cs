/*
 * Each frame it looks for an object tagged Enemy. Once none is found, it swaps to the completion
 * camera and reports level completion three seconds later.
 */
using UnityEngine;

public class level4completion : MonoBehaviour {
	public GameObject enemy;
	private GGameManager mGGameManager;
	public bool complete;
	public GameObject levelComplteCam;
	public GameObject planCam;
	// Use this for initialization
	void Start () {
		complete = false;
		mGGameManager = FindObjectOfType<GGameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		enemy = GameObject.FindGameObjectWithTag("Enemy");
		if(!enemy && !complete)
		{
			levelComplteCam.SetActive(true);
			planCam.SetActive(false);
			Invoke ("leveComplete", 3f);
			// complete stops the camera swap and the Invoke from repeating on later frames.
			complete = true;		
		}
	}
	void leveComplete()
	{
		mGGameManager.levelComplete ();
	}
}
