/*
 * Holds the level-complete and level-failed panels and shows the one asked for.
 */
using UnityEngine;

public class GGameManager : MonoBehaviour {

	public GameObject levelCompletePanel;
	public GameObject levelFailedPanel;

	public void levelComplete () {
		levelCompletePanel.SetActive (true);
	}

	public void levelFailed () {
		levelFailedPanel.SetActive (true);
	}
}
