// Plays the engine's part for the opening level: builds the objects its scene holds, then runs
// the level's frames and prints what is shown after each step.
using System;
using System.Linq;
using UnityEngine;

// Builds in code the scene of the level whose index is the first command-line argument, then plays
// it through Host in timed steps. After each step it prints the game time, the jet's speed and the
// names of the listed objects that are still alive and active. The steps end at 0.02, 6, 16 and 20
// seconds, then the enemy is destroyed and four more seconds are played.
PlayerPositionManager.currentLevel = int.Parse (args[0]);

GameObject player = new GameObject ("jet");
player.tag = "Player";
FlightSystem flight = player.AddComponent<FlightSystem> ();
GameObject enemy = new GameObject ("enemy");
enemy.tag = "Enemy";
GameObject jetCamera = new GameObject ("jet camera");
// Objects that the level scripts switch on later start hidden, so the printout shows when each one
// appears.
GameObject actionCamera = hidden ("action camera");
GameObject objective = hidden ("objective");

EnvironmentManager environment = new GameObject ("EnvironmentManager").AddComponent<EnvironmentManager> ();
environment.environment = new[] { new GameObject ("scenery 0"), new GameObject ("scenery 1"), new GameObject ("scenery 2") };
GameObject distanceText = new GameObject ("distance text");
new GameObject ("destanceTextHIde").AddComponent<destanceTextHIde> ().distanceText = distanceText;

levelManager manager = new GameObject ("levelManager").AddComponent<levelManager> ();
manager.actionCamera = actionCamera;
manager.fighterJEtCamera = jetCamera;
manager.objective = objective;

GGameManager game = new GameObject ("GGameManager").AddComponent<GGameManager> ();
game.levelFailedPanel = hidden ("level-failed panel");
game.levelCompletePanel = hidden ("level-complete panel");
level10hiding hiding = game.levelCompletePanel.AddComponent<level10hiding> ();
hiding.congrateText = hidden ("congratulation text");
hiding.nextBtn = hidden ("next button");

GameObject[] shown = { player, enemy, jetCamera, actionCamera, objective, environment.environment[0], environment.environment[1],
	environment.environment[2], distanceText, game.levelFailedPanel, game.levelCompletePanel, hiding.congrateText, hiding.nextBtn };

step (Time.deltaTime);
// Run takes a length, not an end time, so subtracting the time already played lands the step on a
// fixed mark: after the first frame Host.time is 0.02, so this runs 5.98 s, or 299 frames, and
// ends at 6.00.
step (6 - Host.time);
step (16 - Host.time);
step (20 - Host.time);
// The enemy counts as gone at once, so it drops out of the scene and of the printed list from the
// next frame.
UnityEngine.Object.Destroy (enemy);
Console.WriteLine ("enemy hit");
step (4);

void step (float seconds)
{
	Host.Run (seconds);
	Console.WriteLine ($"{Host.time:0.00} s  speed {flight.Speed}  shown: {string.Join (", ", shown.Where (g => g && g.activeSelf).Select (g => g.name))}");
}

static GameObject hidden (string name)
{
	GameObject gameObject = new GameObject (name);
	gameObject.SetActive (false);
	return gameObject;
}
