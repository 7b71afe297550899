// Plays the engine's part: builds and starts a scene, then turns typed lines into clicks,
// mouse presses and touches.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Objects are made through Add, so the later Start pass reaches each of them in creation order.
// Buttons are wired to methods by name, with an optional argument, before Start runs. Each input
// line is matched first against the button names, then against press, then against the touch form.
// The touch form replays one gesture frame by frame through Input.touches and the Input object's
// Update, and position carries the finger location between those frames. A quit request ends the
// process.
SceneManager.buildScenes.AddRange(new[] { "Menu", "Level1", "Level2" });
var scene = new List<GameObject>();
GameObject Add(string name) { scene.Add(new GameObject(name)); return scene[^1]; }
var music = Add("Music");
music.tag = "AudioSource";
music.AddComponent<AudioSource>().clip = new AudioClip("Theme");
var label = Add("Label").AddComponent<Text>();
var cube = Add("Cube");
cube.AddComponent<MouseButton>();
var input = Add("Input");
input.AddComponent<UserInputHandler>();
input.AddComponent<SoundTouchManager>();
var changeAudioClip = Add("ChangeAudioClip").AddComponent<ChangeAudioClip>();
var levelManager = Add("LevelManager").AddComponent<LevelManager>();
var buttons = new Dictionary<string, Button>();
// Each button is stored under its name, which is the exact text to type; the argument reaches the
// method only if that method takes a parameter.
void Wire(string name, UnityEngine.Object target, string methodName, object argument = null)
	=> (buttons[name] = Add(name).AddComponent<Button>()).onClick.AddPersistentListener(target, methodName, argument);
Wire("Play", music.AddComponent<AudioManager>(), "play");
buttons["Play"].gameObject.AddComponent<SoundTextSetter>();
Wire("Forest", changeAudioClip, "ChangeSound", new AudioClip("Forest"));
Wire("Sea", changeAudioClip, "ChangeSound", new AudioClip("Sea"));
Wire("Previous", changeAudioClip, "test1", label.gameObject);
Wire("Next", levelManager, "nextLevel");
Wire("Back", levelManager, "prevLevel");
Wire("Menu", levelManager, "chooseLevel", "Menu");
Wire("Level2", levelManager, "chooseLevel", "Level2");
Wire("Quit", levelManager, "quit");
Wire("Do", cube.AddComponent<MouseButton2>(), "doThis");

UserInputHandler.OnTap += touch => Console.WriteLine($"Tap at {touch.position.x}, {touch.position.y}");
// Application.Quit in the stub only raises quitting, so this handler is what ends the loop after
// Quit.
Application.quitting += () => Environment.Exit(0);
scene.ForEach(o => o.SendMessage("Start"));

var position = Vector2.zero;
void Frame(TouchPhase phase, Vector2 delta)
{
	// Position accumulates each delta: for touch 10 20 5 0 5 0 the frames report (10,20) Began,
	// (15,20) and (20,20) Moved, then (20,20) Ended with zero delta.
	Input.touches = new[] { new Touch { phase = phase, position = position += delta, deltaPosition = delta } };
	input.SendMessage("Update");
}

string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Words that are not numbers become NaN, which the touch check then rejects.
	var n = words.Skip(1).Select(w => float.TryParse(w, out var f) ? f : float.NaN).ToArray();
	if (buttons.TryGetValue(line.Trim(), out var button))
		button.onClick.Invoke();
	else if (line.Trim() == "press")
	{
		cube.SendMessage("OnMouseDown");
		cube.SendMessage("OnMouseUp");
	}
	else if (n.Length > 0 && words[0] == "touch" && n.Length % 2 == 0 && !n.Any(float.IsNaN))
	{
		position = new Vector2(n[0], n[1]);
		Frame(TouchPhase.Began, Vector2.zero);
		for (int i = 2; i < n.Length; i += 2)
			Frame(TouchPhase.Moved, new Vector2(n[i], n[i + 1]));
		Frame(TouchPhase.Ended, Vector2.zero);
	}
	else
		Console.WriteLine("Type a button (" + string.Join(", ", buttons.Keys) + "), press, or touch X Y DX DY ...");
}
