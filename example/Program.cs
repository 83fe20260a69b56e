// Does Unity's part: builds each scene's objects as the editor would, and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

if (args.Length < 3) {
	Console.WriteLine("usage: dotnet run --project example -- WIDTH HEIGHT LEVEL");
	return 1;
}
// int.Parse throws on a non-numeric width or height, before any scene is built.
Screen.width = int.Parse(args[0]);
Screen.height = int.Parse(args[1]);
// A component first seen in a frame gets Awake and Start instead of Update; this set marks those
// already started.
var started = new HashSet<Component>();
// Coroutines parked on a WaitForSeconds, with the clock time each resumes at.
var waiting = new List<(IEnumerator routine, float until)>();
float clock = 0;

// GetMethod finds only public methods and gives null for a missing one, so an absent Update or
// Start is skipped; Start's enumerator comes back as the result.
object Call (Component c, string name) { return c.GetType().GetMethod(name)?.Invoke(c, null); }
void Resume (IEnumerator routine) {
	// Each yield must be a WaitForSeconds or the cast throws; a finished routine is not queued
	// again.
	if (routine.MoveNext())
		waiting.Add((routine, clock + ((WaitForSeconds)routine.Current).seconds));
}
void Frames (int count) {
	for (int f = 0; f < count; f++) {
		Time.deltaTime = 1 / 60f;
		clock += Time.deltaTime;
		Time.timeSinceLevelLoad += Time.deltaTime;
		// Copied first, so a level load or a new component during this pass cannot break the
		// enumeration.
		foreach (var c in GameObject.scene.ToList().SelectMany(o => o.components.ToList())) {
			if (!started.Add(c))
				Call(c, "Update");
			else {
				Call(c, "Awake");
				if (Call(c, "Start") is IEnumerator routine)
					Resume(routine);
			}
		}
		// Copied so entries can be removed while looping.
		foreach (var w in waiting.Where(w => w.until <= clock).ToList()) {
			waiting.Remove(w);
			Resume(w.routine);
		}
	}
}
T Add<T> (GameObject o = null) where T : Component, new() { return (o ?? new GameObject()).AddComponent<T>(); }

Add<LoadingButtonInvoke>();
var sound = Add<SFX_DontDestrotOnLoad>().gameObject;
// The splash waits one second, so this takes about sixty frames.
while (Application.loadedLevelName != "MainMenu")
	Frames(1);
Console.WriteLine($"splash: {Application.loadedLevelName} loaded, sound kept: {GameObject.scene.Contains(sound)}");

Add<AdMobBanner>().adMobPubliserId = "pub-0000000000000000";
var back = Add<BackButtonPosition>().transform;
back.localPosition = new Vector3(-100, 200, 0);
var title = Add<ScreenRes>().transform;
Frames(1);
Console.WriteLine($"main menu: banner at {AdMobAndroid.x}, {AdMobAndroid.y}; back button at {back.localPosition.x}, {back.localPosition.y}; title x {title.position.x}");

// The loader reads the level number from this key.
PlayerPrefs.SetInt("CurrentLevelToLoad", int.Parse(args[2]));
Application.LoadLevel("Loading");
Add<LoadLevel>();
Frames(1);
Console.WriteLine($"loading: {Application.loadedLevelName} loaded");

// The finish trigger saves only for colliders on a Character-tagged object.
var runner = new GameObject { tag = "Character" };
var collider = Add<Collider>(runner);
var controller = Add<GP_CharacterController>(runner);
controller.runSpeed = 8; controller.scoreFreeze = 1; controller.timeOnOffTrigger = true;
controller.bonusObjectCount = 3; controller.redLineCount = 1;
var state = Add<PerLevelState>();
state.levelTime = 60;
var score = Add<ScoreText>();
score.character = runner;
score.scoreText = Add<SpriteText>();
var timer = Add<TimeCounter>();
timer.character = runner;
timer.perLevelStateObject = state.gameObject;
timer.counterMinutes = Add<SpriteText>(); timer.counterSeconds = Add<SpriteText>(); timer.counterMiliSeconds = Add<SpriteText>();
var restart = Add<TapRestartButton>();
restart.character = runner;
var panels = new[] { restart.tapRestartPanel = Add<UIPanel>(), restart.panelKarartma = Add<UIPanel>(), restart.mainMenuButtonPanel = Add<UIPanel>() };
Add<DestroyBanner>();
// 600 frames of 1/60 s make the 10 seconds printed.
Frames(600);
Console.WriteLine($"level, 10 s: score {score.scoreText.Text}, timer {timer.counterMinutes.Text}:{timer.counterSeconds.Text}.{timer.counterMiliSeconds.Text}, banner gone: {AdMobAndroid.banner == null}");

score.OnTriggerEnter(collider);
Console.WriteLine($"finish: score {PlayerPrefs.GetInt("Level1_restTimeScore")} saved");

runner.animation.Play("death");
// 90 frames are 1.5 s of the death animation.
Frames(90);
Console.WriteLine($"death, 1.5 s: panels {string.Join(", ", panels.Select(p => p.transition))}");
return 0;
