/*
 * xUnit tests that build small scenes, play frames with Host.Run and check which objects become
 * active, the jet's speed, and when the level-complete or level-failed panel appears. The
 * constructor clears Host before each test because its scene, pending invokes and frame count are
 * static. Helpers make objects by component type, hidden objects, a game manager with hidden
 * panels, tagged enemies and trigger contacts. showsThreeSecondsLater checks that a panel is still
 * hidden at 2.9 s and shown by 3.1 s.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static: one test at a time, each from an empty scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class LevelTests
{
	public LevelTests ()
	{
		// Host.Clear resets only the scene, the invokes and the frame count.
		// PlayerPositionManager.currentLevel and TimeManager.isTimerPaused keep their values
		// across tests, so every test that depends on the level sets it first.
		Host.Clear ();
	}

	static T make<T> (string tag = null) where T : Component, new ()
	{
		// The new object is named after T and carries the given tag, null by default, plus its
		// Transform and one T.
		return new GameObject (typeof (T).Name) { tag = tag }.AddComponent<T> ();
	}

	static GameObject hidden ()
	{
		GameObject gameObject = new GameObject ("hidden");
		gameObject.SetActive (false);
		return gameObject;
	}

	static GGameManager newGame ()
	{
		GGameManager game = make<GGameManager> ();
		game.levelCompletePanel = hidden ();
		game.levelFailedPanel = hidden ();
		return game;
	}

	static GameObject newEnemy ()
	{
		return new GameObject ("enemy") { tag = "Enemy" };
	}

	static void contact (MonoBehaviour zone, string tag)
	{
		// A fresh tagged object with a Collider is created, and OnTriggerEnter is delivered to
		// every script on the zone's object right away, outside any frame. A result can therefore
		// be asserted without playing a frame.
		Host.Trigger (zone.gameObject, make<Collider> (tag).gameObject);
	}

	static void showsThreeSecondsLater (GameObject panel)
	{
		// 2.9 s is 145 frames, still short of a three-second Invoke. Ten more frames carry the
		// game past it, which leaves a tenth of a second of slack on either side.
		Host.Run (2.9f);
		Assert.False (panel.activeSelf);
		Host.Run (0.2f);
		Assert.True (panel.activeSelf);
	}

	// Scenery and screens

	[Theory]
	[InlineData (0, 0)]
	[InlineData (2, 1)]
	[InlineData (7, 2)]
	[InlineData (10, -1)]
	public void EnvironmentShowsOnlyTheLevelsScenery (int level, int shown)
	{
		// A shown value of -1, as for level 10, expects all three sceneries to stay active. Any
		// other value expects only that index to stay active.
		PlayerPositionManager.currentLevel = level;
		EnvironmentManager manager = make<EnvironmentManager> ();
		manager.environment = new[] { new GameObject ("0"), new GameObject ("1"), new GameObject ("2") };
		// One frame runs Awake, Start and one Update for each new script.
		Host.Run (Time.deltaTime);
		for (int i = 0; i < 3; i++)
			Assert.Equal (shown < 0 || i == shown, manager.environment[i].activeSelf);
	}

	[Theory]
	[InlineData (4, true)]
	[InlineData (3, false)]
	public void DistanceTextShowsOnLevel4Only (int level, bool shown)
	{
		PlayerPositionManager.currentLevel = level;
		destanceTextHIde hide = make<destanceTextHIde> ();
		hide.distanceText = new GameObject ("distance");
		// The text starts in the opposite state, so the assert proves that the script set it.
		hide.distanceText.SetActive (!shown);
		Host.Run (Time.deltaTime);
		Assert.Equal (shown, hide.distanceText.activeSelf);
	}

	[Fact]
	public void HideObjectHidesItsObjectAndShowsTheKillText ()
	{
		hideObject hide = make<hideObject> ();
		hide.hidEObject = new GameObject ("object");
		hide.killText = hidden ();
		Host.Run (Time.deltaTime);
		Assert.False (hide.hidEObject.activeSelf);
		Assert.True (hide.killText.activeSelf);
	}

	[Theory]
	[InlineData (9, true)]
	[InlineData (3, false)]
	public void CompletePanelShowsCongratulationOnLevel9InPlaceOfNext (int level, bool last)
	{
		PlayerPositionManager.currentLevel = level;
		GGameManager game = newGame ();
		level10hiding hiding = game.levelCompletePanel.AddComponent<level10hiding> ();
		hiding.congrateText = hidden ();
		hiding.nextBtn = hidden ();
		// Host runs scripts only on active objects, so level10hiding does nothing while the panel
		// is hidden. It gets its first Awake, Start and Update in the frame after levelComplete
		// shows the panel.
		Host.Run (Time.deltaTime);
		game.levelComplete ();
		Host.Run (Time.deltaTime);
		Assert.Equal (last, hiding.congrateText.activeSelf);
		Assert.Equal (!last, hiding.nextBtn.activeSelf);
	}

	// Camera handovers

	[Fact]
	public void Lev5CameraHandsOverAfterTenSeconds ()
	{
		FlightSystem player = make<FlightSystem> ("Player");
		lev5camera camera = make<lev5camera> ();
		camera.planCamera = hidden ();
		camera.enemyJet = newEnemy ();
		Animator animator = camera.enemyJet.AddComponent<Animator> ();
		animator.enabled = false;
		// The two runs bracket the ten-second mark, 9.9 s and then 10.1 s.
		Host.Run (9.9f);
		Assert.False (camera.planCamera.activeSelf);
		Host.Run (0.2f);
		Assert.True (camera.planCamera.activeSelf);
		Assert.True (animator.enabled);
		Assert.Equal (70, player.Speed);
		// Object's bool conversion makes this assert that the camera's object has been destroyed.
		Assert.False (camera.gameObject);
	}

	[Fact]
	public void Level6CameraHandsOverAfterItsTime ()
	{
		FlightSystem player = make<FlightSystem> ("Player");
		level6camera camera = make<level6camera> ();
		camera.planCamera = hidden ();
		camera.time = 2;
		Host.Run (1.9f);
		Assert.False (camera.planCamera.activeSelf);
		Host.Run (0.2f);
		Assert.True (camera.planCamera.activeSelf);
		Assert.Equal (70, player.Speed);
		Assert.False (camera.gameObject);
	}

	[Fact]
	public void Level9StartsTheJetAfterItsTime ()
	{
		FlightSystem player = make<FlightSystem> ("Player");
		level9 level = make<level9> ();
		level.time = 2;
		level.mainCamera = hidden ();
		Host.Run (1.9f);
		Assert.False (level.mainCamera.activeSelf);
		Host.Run (0.2f);
		Assert.Equal (70, player.Speed);
		Assert.True (level.mainCamera.activeSelf);
	}

	[Fact]
	public void LookToEnemyToChildFollowsTheEnemyOnceThereIsOne ()
	{
		lookToEnemyToChild look = make<lookToEnemyToChild> ();
		Host.Run (Time.deltaTime);
		Assert.Null (look.transform.parent);
		GameObject enemy = newEnemy ();
		// No enemy existed during the first frame, so parent stayed null. The assert allows two
		// frames for the newly made enemy to be picked up.
		Host.Run (2 * Time.deltaTime);
		Assert.Same (enemy.transform, look.transform.parent);
	}

	// Level managers

	[Theory]
	[InlineData (0, true)]
	[InlineData (3, false)]
	public void LevelManagerPlaysTheOpeningTimeline (int level, bool objective)
	{
		PlayerPositionManager.currentLevel = level;
		GGameManager game = newGame ();
		FlightSystem player = make<FlightSystem> ("Player");
		GameObject enemy = newEnemy ();
		levelManager manager = make<levelManager> ();
		manager.actionCamera = hidden ();
		manager.fighterJEtCamera = new GameObject ("jet camera");
		manager.objective = hidden ();
		Host.Run (Time.deltaTime);
		Assert.Equal (2, player.Speed);
		// Counted from the first frame, the action camera takes over after 5 s. The jet camera
		// returns with speed 70 after 15 s.
		Host.Run (5);
		Assert.True (manager.actionCamera.activeSelf);
		Assert.False (manager.fighterJEtCamera.activeSelf);
		Assert.Equal (objective, manager.objective.activeSelf);
		Host.Run (10);
		Assert.True (manager.fighterJEtCamera.activeSelf);
		Assert.False (manager.objective.activeSelf);
		Assert.Equal (70, player.Speed);
		Object.Destroy (enemy);
		showsThreeSecondsLater (game.levelCompletePanel);
	}

	[Fact]
	public void Level2CompletesOnceNoEnemyIsLeft ()
	{
		GGameManager game = newGame ();
		make<level2> ();
		GameObject enemy = newEnemy ();
		// A second with the enemy alive leaves the panel hidden. Once it is destroyed, the very
		// next frame shows the panel with no delay.
		Host.Run (1);
		Assert.False (game.levelCompletePanel.activeSelf);
		Object.Destroy (enemy);
		Host.Run (Time.deltaTime);
		Assert.True (game.levelCompletePanel.activeSelf);
	}

	[Fact]
	public void Level4SwitchesCamerasAtOnceAndCompletesThreeSecondsLater ()
	{
		GGameManager game = newGame ();
		level4completion level = make<level4completion> ();
		level.levelComplteCam = hidden ();
		level.planCam = new GameObject ("plan camera");
		GameObject enemy = newEnemy ();
		Host.Run (1);
		Assert.False (level.levelComplteCam.activeSelf);
		Object.Destroy (enemy);
		// The cameras swap in the first frame without an enemy. The panel follows three seconds
		// later.
		Host.Run (Time.deltaTime);
		Assert.True (level.levelComplteCam.activeSelf);
		Assert.False (level.planCam.activeSelf);
		showsThreeSecondsLater (game.levelCompletePanel);
	}

	[Fact]
	public void Level5ShowsTheDistanceAndLeavesPlanningOnOk ()
	{
		GGameManager game = newGame ();
		FlightSystem player = make<FlightSystem> ("Player");
		player.enabled = false;
		GameObject enemy = newEnemy ();
		// The jet's FlightSystem is disabled, so the jet stays at the origin. Vector3.Distance to
		// the enemy is therefore sqrt(0 + 9 + 16) = 5, hence the text "5". Speed 2 still shows
		// that the level script set it.
		enemy.transform.position = new Vector3 (0, 3, 4);
		planActivator plan = make<planActivator> ();
		level5Manager level = make<level5Manager> ();
		level.mPlanActivator = plan;
		level.planCamera = new GameObject ("plan camera");
		level.actionCamera = hidden ();
		level.distance = make<Text> ();
		Host.Run (Time.deltaTime);
		Assert.Equal (2, player.Speed);
		Assert.Equal ("5", level.distance.text);
		// Calling defaut and then playing one frame moves level 5 from the plan camera to the
		// action camera.
		plan.defaut ();
		Host.Run (Time.deltaTime);
		Assert.True (level.actionCamera.activeSelf);
		Assert.False (level.planCamera.activeSelf);
		Object.Destroy (enemy);
		showsThreeSecondsLater (game.levelCompletePanel);
	}

	[Fact]
	public void Level7CompletesAtTwoKills ()
	{
		GGameManager game = newGame ();
		FlightSystem player = make<FlightSystem> ("Player");
		planActivator plan = make<planActivator> ();
		make<level7Manager> ().mPlanActivator = plan;
		// The flight kit's GameManager can appear after the scene starts.
		Host.Run (Time.deltaTime);
		// Made only after the first frame, so level7Manager must still pick up the kill counter
		// after its own start-up.
		GameManager kills = make<GameManager> ();
		plan.defaut ();
		kills.Killed = 1;
		Host.Run (Time.deltaTime);
		Assert.Equal (70, player.Speed);
		Assert.False (game.levelCompletePanel.activeSelf);
		// One kill leaves the panel hidden. It shows in the frame after Killed reaches 2, with no
		// three-second wait.
		kills.Killed = 2;
		Host.Run (Time.deltaTime);
		Assert.True (game.levelCompletePanel.activeSelf);
	}

	[Fact]
	public void Level8LeavesPlanningOnOkAndCompletesThreeSecondsAfterTheEnemy ()
	{
		GGameManager game = newGame ();
		FlightSystem player = make<FlightSystem> ("Player");
		GameObject enemy = newEnemy ();
		planActivator plan = make<planActivator> ();
		level8manager level = make<level8manager> ();
		level.mPlanActivator = plan;
		level.planCamera = new GameObject ("plan camera");
		level.actionCamera = hidden ();
		Host.Run (Time.deltaTime);
		Assert.Equal (2, player.Speed);
		plan.defaut ();
		Host.Run (Time.deltaTime);
		Assert.True (level.actionCamera.activeSelf);
		Assert.False (level.planCamera.activeSelf);
		Object.Destroy (enemy);
		showsThreeSecondsLater (game.levelCompletePanel);
	}

	[Fact]
	public void PlanActivatorHoldsTheTimerUntilThePlanStarts ()
	{
		FlightSystem player = make<FlightSystem> ("Player");
		player.enabled = false;
		planActivator plan = make<planActivator> ();
		Host.Run (Time.deltaTime);
		Assert.True (TimeManager.isTimerPaused);
		Assert.False (plan.okPressed);
		plan.startPlan ();
		Assert.True (player.enabled);
		Assert.False (TimeManager.isTimerPaused);
		// In a second scene with no Player-tagged object, planActivator sets okPressed after its
		// first frame.
		Host.Clear ();
		plan = make<planActivator> ();
		Host.Run (Time.deltaTime);
		Assert.True (plan.okPressed);
	}

	// Fail triggers

	[Fact]
	public void TruckContactFailsTheLevelThreeSecondsLater ()
	{
		GGameManager game = newGame ();
		levefaind zone = make<levefaind> ();
		Host.Run (Time.deltaTime);
		// A Car contact fails nothing, even after 4 s. Only a Truck contact does.
		contact (zone, "Car");
		Host.Run (4);
		Assert.False (game.levelFailedPanel.activeSelf);
		contact (zone, "Truck");
		showsThreeSecondsLater (game.levelFailedPanel);
	}

	[Fact]
	public void Level5EnemyContactFailsTheLevelThreeSecondsLater ()
	{
		GGameManager game = newGame ();
		level5failed zone = make<level5failed> ();
		Host.Run (Time.deltaTime);
		contact (zone, "Enemy");
		showsThreeSecondsLater (game.levelFailedPanel);
	}

	[Fact]
	public void Level6EnemyContactFailsTheLevelAtOnce ()
	{
		GGameManager game = newGame ();
		level6 zone = make<level6> ();
		Host.Run (Time.deltaTime);
		// level6 ignores a Truck contact. An Enemy contact fails the level within the contact call
		// itself, with no frame played.
		contact (zone, "Truck");
		Assert.False (game.levelFailedPanel.activeSelf);
		contact (zone, "Enemy");
		Assert.True (game.levelFailedPanel.activeSelf);
	}
}
