/*
 * Xunit tests build small scenes on the stub engine and drive the scripts by clicking a freshly
 * wired Button or by sending messages. They then check component state, Application.loadedLevel or
 * the captured console text. The constructor points Console.Out at a new StringWriter for each
 * test, so console assertions see only that test's output. Static engine state is not reset
 * between tests: the build scene list, the quitting and OnTap events and the list of all
 * GameObjects.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class: the tests share the engine's static state and the console.
public class ScriptTests
{
	readonly System.IO.StringWriter console = new();
	public ScriptTests() => Console.SetOut(console);

	// Wires a Button to the method and clicks it.
	static void Click(UnityEngine.Object target, string methodName, object argument = null)
	{
		// A new Button per call means the click runs only this one listener.
		var button = new GameObject("Button").AddComponent<Button>();
		button.onClick.AddPersistentListener(target, methodName, argument);
		button.onClick.Invoke();
	}

	[Fact]
	public void PlayToggles()
	{
		var music = new GameObject("Music");
		var source = music.AddComponent<AudioSource>();
		source.clip = new AudioClip("Theme");
		var audioManager = music.AddComponent<AudioManager>();
		// Start is sent before the clicks; the first click is expected to start playback and the
		// second to stop it.
		music.SendMessage("Start");
		Click(audioManager, "play");
		Assert.True(source.isPlaying);
		Click(audioManager, "play");
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void Test1ShowsTheClipBeforeChangeSound()
	{
		var music = new GameObject("Music") { tag = "AudioSource" };
		var source = music.AddComponent<AudioSource>();
		source.clip = new AudioClip("Theme");
		var changeAudioClip = new GameObject("Changer").AddComponent<ChangeAudioClip>();
		var text = new GameObject("Label").AddComponent<Text>();
		Click(changeAudioClip, "ChangeSound", new AudioClip("Forest"));
		Assert.Equal("Forest", source.clip.name);
		Assert.False(source.isPlaying);
		Click(changeAudioClip, "test1", text.gameObject);
		// The clip is already Forest, yet the label is expected to show Theme, the clip name from
		// before ChangeSound.
		Assert.Equal("Theme", text.text);
	}

	[Fact]
	public void LevelsLoadAndStayPastEitherEnd()
	{
		SceneManager.buildScenes.AddRange(new[] { "Menu", "Level1", "Level2" });
		var levelManager = new GameObject("Levels").AddComponent<LevelManager>();
		// With Menu 0, Level1 1 and Level2 2, prev from 0 then next gives 1, choosing Level2 gives
		// 2, next there stays at 2, and prev gives 1.
		Click(levelManager, "prevLevel");
		Click(levelManager, "nextLevel");
		Assert.Equal(1, Application.loadedLevel);
		Click(levelManager, "chooseLevel", "Level2");
		Click(levelManager, "nextLevel");
		Assert.Equal(2, Application.loadedLevel);
		Click(levelManager, "prevLevel");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void QuitQuits()
	{
		Application.quitting += () => Console.Write("Quit");
		Click(new GameObject("Levels").AddComponent<LevelManager>(), "quit");
		// The stub's Quit raises quitting at once, so Quit must be the last text written.
		Assert.EndsWith("Quit", console.ToString());
	}

	[Fact]
	public void MouseButton2WritesItsLines()
	{
		var cube = new GameObject("Cube");
		cube.AddComponent<MouseButton>();
		Click(cube.AddComponent<MouseButton2>(), "doThis");
		cube.SendMessage("OnMouseDown");
		cube.SendMessage("OnMouseUp");
		Assert.Equal("The mouse is pressed down on:Cube\nThe Mouse is Down on Cube\nThe Mouse is upCube\n", console.ToString());
	}

	[Fact]
	public void SoundTextSetterWritesTheWiring()
	{
		var play = new GameObject("Play");
		play.AddComponent<Button>().onClick.AddPersistentListener(new GameObject("Music").AddComponent<AudioManager>(), "play");
		play.AddComponent<SoundTextSetter>();
		play.SendMessage("Start");
		Assert.Equal("Music (AudioManager)\nplay\n", console.ToString());
	}

	[Fact]
	public void TapOnlyWhenTheFingerMovedLittle()
	{
		var input = new GameObject("Input");
		input.AddComponent<UserInputHandler>();
		UserInputHandler.OnTap += touch => Console.Write(touch.position.x + " ");
		foreach (var (x, y) in new[] { (30, 40), (40, 40), (0, 0), (0, 1) })
			foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Moved, y > 0 ? TouchPhase.Ended : TouchPhase.Canceled })
			{
				Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x + 1, 0), deltaPosition = new Vector2(x, y) } };
				input.SendMessage("Update");
			}
		// The deltas have magnitudes 50, about 56.6, 0 and 1, and the (0,0) gesture ends Canceled;
		// only the first and last gestures, at x 31 and 1, are expected to tap.
		Assert.Equal("31 1 ", console.ToString());
	}
}
