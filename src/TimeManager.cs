/*
 * A static flag, shared by every script, marking the level timer paused.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {

	public static bool isTimerPaused;
}
