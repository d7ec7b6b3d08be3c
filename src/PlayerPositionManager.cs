using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {

	/// <summary>
	/// The level index, 0 to 9, chosen by the level choice.
	/// </summary>
	public static int currentLevel;
}
