// Stands in for the outside flight kit's GameManager: keeps the count of enemies shot down.
using UnityEngine;

public class GameManager : MonoBehaviour {
	public int Killed;
}
