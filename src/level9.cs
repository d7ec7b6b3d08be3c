using UnityEngine;

public class level9 : MonoBehaviour {

	public float time;
	public GameObject player;
	public GameObject mainCamera;
	// Use this for initialization
	void Start () {
		// After time seconds, start sets speed 70 and shows the main camera.
		Invoke ("start", time);
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void start()
	{
		player.GetComponent<FlightSystem> ().Speed = 70;
		mainCamera.SetActive (true);
	}
}
