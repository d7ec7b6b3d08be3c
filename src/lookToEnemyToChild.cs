using UnityEngine;

public class lookToEnemyToChild : MonoBehaviour {
	public GameObject enemy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

			
		// Searches until an Enemy is found, then reparents under it every frame.
		if (!enemy) {
			enemy = GameObject.FindGameObjectWithTag("Enemy");
				} 
		else 
		{	
			gameObject.transform.parent = enemy.transform;
		}
	}
}
