using UnityEngine;

public class hideObject : MonoBehaviour {
	public GameObject hidEObject;
	public GameObject killText;
	// Use this for initialization
	void Start () {
		// Runs once at scene start: hides one object and shows the kill text.
		hidEObject.SetActive (false);
		killText.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
