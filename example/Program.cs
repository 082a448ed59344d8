// The start: plays the engine's part for the title screen. It builds the scene as Title_Screen's scene holds it,
// runs frames at 60 a second, takes one command a line (start, up, down, jump, quit) as the matching button or key,
// and after a second and a half of frames prints what the screen shows, or the scene the game loads.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// The title screen as its scene holds it, built by the host before its objects wake.
public static class TitleScene
{
	static GameObject Text(string name, float y, string text)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(0, y, 0);
		go.AddComponent<TextMesh>().text = text;
		go.AddComponent<MeshRenderer>();
		return go;
	}

	// Boots the game (Data_Settings and Steam, kept across loads) and loads Title_Screen.
	public static void Boot()
	{
		new GameObject("Data_Settings").AddComponent<Data_Settings>();
		new GameObject("SteamManager").AddComponent<SteamManager>();
		EngineHost.Frame();
		SceneManager.LoadScene("Title_Screen");
		EngineHost.Frame();
	}

	public static Title_Screen Build(params string[] scoreTranslations)
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.SetActive(false);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		camera.AddComponent<Camera_Controller>();
		var board = new GameObject("Leaderboard");
		board.SetActive(false);
		var title = new GameObject("Title_Screen");
		title.SetActive(false);
		title.AddComponent<AudioSource>();
		var screen = title.AddComponent<Title_Screen>();
		screen.options = new[] { Text("Press", 0, "PRESS START"), Text("Continue", -1, "CONTINUE"), Text("NewGame", -2, "NEW GAME"),
			Text("Tutorial", -3, "TUTORIAL"), Text("Options", -4, "OPTIONS"), Text("Exit", -5, "EXIT"), Text("HighScore", 2, "") };
		screen.cursor = Text("Cursor", -1, ">");
		screen.modeWarning = Text("ModeWarning", -6, "");
		screen.version = Text("Version", -7, "v1.0");
		screen.scoreTranslations = scoreTranslations.Length > 0 ? scoreTranslations : new[] { "HIGH SCORE " };
		screen.filter1 = camera.AddComponent<CameraFilterPack_Color_Chromatic_Aberration>();
		screen.filter2 = camera.AddComponent<CameraFilterPack_TV_ARCADE>();
		screen.filter3 = camera.AddComponent<CameraFilterPack_TV_Distorted>();
		screen.selectSFX = new AudioClip("select", 0.5f);
		screen.cursorSFX = new AudioClip("cursor", 0.2f);
		screen.leaderboard = board.AddComponent<Steam_Leaderboard_EX>();
		foreach (var go in new[] { camera, board, title, screen.cursor, screen.modeWarning, screen.version })
			go.SetActive(true);
		foreach (var go in screen.options)
			go.SetActive(true);
		EngineHost.Frame();
		return screen;
	}
}

static class Program
{
	static void Main()
	{
		TitleScene.Boot();
		var screen = TitleScene.Build();
		Show(screen);

		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			switch (line.Trim())
			{
				case "start": EngineHost.Press("Submit"); break;
				case "jump": EngineHost.Press("Jump"); break;
				case "up": EngineHost.PressKey(KeyCode.UpArrow); break;
				case "down": EngineHost.PressKey(KeyCode.DownArrow); break;
				default: Console.WriteLine("commands: start, up, down, jump, quit"); continue;
			}
			EngineHost.Run(1.5f);
			if (SceneManager.GetActiveScene().name != "Title_Screen")
			{
				Console.WriteLine("The game loads " + SceneManager.GetActiveScene().name);
				return;
			}
			if (Application.quitRequested)
			{
				Console.WriteLine("The game quits");
				return;
			}
			Show(screen);
		}
	}

	static void Show(Title_Screen screen)
	{
		Console.WriteLine("--");
		foreach (var go in screen.options)
			if (go.activeInHierarchy)
			{
				bool here = screen.cursor.activeInHierarchy && screen.cursor.transform.position.y == go.transform.position.y;
				Console.WriteLine((here ? "> " : "  ") + go.GetComponent<TextMesh>().text + " (" + go.GetComponent<TextMesh>().color + ")");
			}
	}
}
