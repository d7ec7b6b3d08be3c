using UnityEngine;

/// <summary>
/// No Start or Update logic, so it does nothing at runtime.
/// </summary>
public class lookToEnemy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
