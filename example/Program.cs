// The host's part: builds a small scene for each job in code, plays it on the engine stand-in
// and prints what came of it.
using System;
using UnityEngine;
using UnityEngine.UI;

// 1. Ride end: the player rides into the trigger.
Engine.Reset();
var horse = new GameObject("Horse").AddComponent<Rigidbody>();
var fade = new GameObject("FadingImage");
fade.SetActive(false);
var trigger = new GameObject("Trigger").AddComponent<Horse_Collider_Two>();
trigger.Horse = horse.gameObject;
trigger.FadingImage = fade;
trigger.Controls = new GameObject("Controls");
Engine.Play(0.1f);
trigger.gameObject.SendMessage("OnTriggerEnter", new GameObject("Player") { tag = "Player" }.AddComponent<Collider>());
Console.WriteLine($"Ride end: horse kinematic {horse.isKinematic}, fade shown {fade.activeSelf}, controls shown {trigger.Controls.activeSelf}");
Engine.Play(2.1f);
Console.WriteLine($"  2 s later loaded: {Application.loadedLevelName}");

// 2. Fight end: both thugs are beaten.
Engine.Reset();
fade = new GameObject("FadingImage");
fade.SetActive(false);
var manager = new GameObject("Manager").AddComponent<Enemy_Manager_Four>();
manager.fadingImage = fade;
Engine.Play(0.1f);
manager.EnemyOne();
manager.EnemyTwo();
Engine.Play(2.1f);
Console.WriteLine($"Fight end: fade shown after 2 s {fade.activeSelf}");
Engine.Play(2.5f);
Console.WriteLine($"  2.5 s later loaded: {Application.loadedLevelName}");

// 3. The starting fade hides itself.
Engine.Reset();
fade = new GameObject("StartingFade");
new GameObject("Fader").AddComponent<FadeOff>().StartingFade = fade;
Engine.Play(0.1f);
Console.Write($"FadeOff: visible {fade.activeSelf}");
Engine.Play(2);
Console.WriteLine($", after 2 s {fade.activeSelf}");

// 4. Health drops under 5.
Engine.Reset();
var checker = new GameObject("Checker").AddComponent<HealthChecker>();
checker.playerHealth = new GameObject("Health").AddComponent<Slider>();
checker.playerHealth.value = 4;
checker.ulose = new GameObject("YouLose");
checker.ulose.SetActive(false);
Engine.Play(0.1f);
Console.WriteLine($"HealthChecker: health 4, time scale {Time.timeScale}, loss screen shown {checker.ulose.activeSelf}");

// 5. The arrow points at the checkpoint, then at the destination.
Engine.Reset();
var arrow = new GameObject("Arrow").AddComponent<Level1st_Arrow>().transform;
var checkpoint = new GameObject("Checkpoint");
checkpoint.transform.position = new Vector3(3, 5, 4);
new GameObject("Destination").transform.position = new Vector3(-2, 0, 0);
Engine.Play(0.1f);
Console.Write($"Arrow faces Checkpoint (3, 5, 4): {Facing()}");
checkpoint.SetActive(false);
Engine.Play(0.1f);
Console.WriteLine($"; then Destination (-2, 0, 0): {Facing()}");

string Facing() => $"{arrow.forward.x:0.##}, {arrow.forward.y:0.##}, {arrow.forward.z:0.##}";
