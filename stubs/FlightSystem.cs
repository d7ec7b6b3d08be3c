// Stands in for the outside flight kit's FlightSystem: flies the jet forward at Speed.
using UnityEngine;

public class FlightSystem : MonoBehaviour {
	public float Speed;

	void Update () {
		Vector3 position = transform.position;
		position.z += Speed * Time.deltaTime;
		transform.position = position;
	}
}
