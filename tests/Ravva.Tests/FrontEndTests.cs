using System.IO;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class FrontEndTests : Scene
{
	[Fact]
	public void TitleMenuOptionsChosenWithJumpLoadsOptionsScreen()
	{
		TitleScene.Build();
		EngineHost.Press("Submit");
		EngineHost.Frame();
		for (int i = 0; i < 3; i++)
		{
			EngineHost.PressKey(KeyCode.DownArrow);
			EngineHost.Frame();
		}
		EngineHost.Press("Jump");
		EngineHost.Run(1.5f);
		Assert.Equal("Options_Screen", Loaded);
	}

	[Fact]
	public void SaveAndLoadRoundTripEveryValueAndOneSettingsObjectIsKept()
	{
		Boot();
		Data_Settings.Load();
		Assert.Equal(300000, Data_Settings.highScoreSaved);
		Data_Settings.volume = 0.3f; Data_Settings.filter = 2; Data_Settings.highScoreSaved = 412000; Data_Settings.scoreCurrentSaved = 1234;
		Data_Settings.playerLivesSaved = 3; Data_Settings.extraLive1 = true; Data_Settings.extraLive3 = true; Data_Settings.stageSaved = 7;
		Data_Settings.starCount = 2; Data_Settings.powerUpCount = 5; Data_Settings.masterMode = true;
		Data_Settings.Save();
		Data_Settings.volume = 1; Data_Settings.filter = 0; Data_Settings.highScoreSaved = 0; Data_Settings.scoreCurrentSaved = 0; Data_Settings.playerLivesSaved = 0;
		Data_Settings.extraLive1 = Data_Settings.extraLive3 = false; Data_Settings.extraLive2 = true; Data_Settings.stageSaved = 0;
		Data_Settings.starCount = Data_Settings.powerUpCount = 0; Data_Settings.kidsMode = true; Data_Settings.masterMode = false;
		Data_Settings.Load();
		Assert.Equal((0.3f, 2, 412000, 1234, 3), (Data_Settings.volume, Data_Settings.filter, Data_Settings.highScoreSaved, Data_Settings.scoreCurrentSaved, Data_Settings.playerLivesSaved));
		Assert.Equal((true, false, true, 7, 2, 5, false, true), (Data_Settings.extraLive1, Data_Settings.extraLive2, Data_Settings.extraLive3, Data_Settings.stageSaved,
			Data_Settings.starCount, Data_Settings.powerUpCount, Data_Settings.kidsMode, Data_Settings.masterMode));
		Assert.True(File.Exists("Rav12Gal86file0414.bin"));

		var second = Make("Data_Settings");
		second.AddComponent<Data_Settings>();
		Open();
		UnityEngine.SceneManagement.SceneManager.LoadScene("World_Map");
		EngineHost.Frame();
		Assert.True(second == null);
		Assert.NotNull(GameObject.Find("Data_Settings"));
	}

	[Fact]
	public void FlagSelectionSetsTheLanguageAndLoadsTheIntro()
	{
		Boot();
		var flags = Make("Flags");
		flags.AddComponent<AudioSource>();
		var selection = flags.AddComponent<Flag_Selection>();
		selection.cursor = Make("Cursor");
		selection.cursor.AddComponent<SpriteRenderer>();
		selection.flagSpot = Enumerable.Range(0, 11).Select(i => Make("Flag" + i, i, -i).transform).ToArray();
		selection.cursorSFX = Clip("select", 0.5f);
		selection.selectSFX = Clip("cursor");
		Open();
		EngineHost.Frame();
		EngineHost.PressKey(KeyCode.LeftArrow);
		EngineHost.Frame();
		EngineHost.PressKey(KeyCode.UpArrow);
		EngineHost.Frame();
		Assert.Equal(selection.flagSpot[0].position, selection.cursor.transform.position);
		EngineHost.PressKey(KeyCode.RightArrow);
		EngineHost.Frame();
		EngineHost.SetAxis("Vertical(D)", 1);
		EngineHost.Frame();
		EngineHost.SetAxis("Vertical(D)", 0);
		EngineHost.Frame();
		Assert.Equal(selection.flagSpot[4].position, selection.cursor.transform.position);
		EngineHost.Press("Submit");
		EngineHost.Frame();
		Assert.Equal(4, Data_Settings.languageSet);
		Assert.False(selection.cursor.GetComponent<SpriteRenderer>().enabled);
		EngineHost.Run(1.4f);
		Assert.Equal("", Loaded);
		EngineHost.Run(0.2f);
		Assert.Equal("Intro_Screen", Loaded);
	}

	[Fact]
	public void IntroScreenLoadsTheIntroCutscene()
	{
		Make("Intro").AddComponent<Title_Intro>();
		Open();
		EngineHost.Frame();
		Assert.False(Cursor.visible);
		GameObject.Find("Intro").SendMessage("LoadTitle");
		EngineHost.Frame();
		Assert.Equal("Intro_Cutscene", Loaded);
	}

	[Fact]
	public void IntroCutsceneTypesTheChosenLanguageAndSubmitSkipsToTheTitle()
	{
		Boot();
		Data_Settings.languageSet = 2;
		var camera = Camera();
		var cutscene = Make("Cutscene");
		cutscene.AddComponent<AudioSource>();
		var intro = cutscene.AddComponent<Intro_Cutscene>();
		var translation = cutscene.AddComponent<Intro_Cutscene_Translation>();
		var texts = Enumerable.Range(0, 30).Select(i => Text("Text" + i)).ToArray();
		foreach (var t in texts)
		{
			t.AddComponent<AudioSource>();
			var typing = t.AddComponent<Auto_Typing>();
			(typing.line, typing.textSpeed) = ("", 0.05f);
		}
		intro.text = texts.Take(10).ToArray();
		translation.text = texts.Select(t => t.GetComponent<TextMesh>()).ToArray();
		Translate(translation, 30);
		intro.fade = Make("Fade");
		(intro.filter1, intro.filter2, intro.filter3) = Filters(camera);
		intro.intro1 = Clip("intro1");
		Open();
		EngineHost.Frame();
		EngineHost.Press("Submit");
		EngineHost.Frame();
		Assert.False(intro.fade.activeSelf);

		cutscene.SendMessage("IntroMusic1");
		Assert.Contains(intro.intro1, cutscene.GetComponent<AudioSource>().played);
		cutscene.SendMessage("Text0On");
		EngineHost.Frame();
		Assert.Equal("t", texts[0].GetComponent<TextMesh>().text);
		EngineHost.Run(1f);
		Assert.Equal("textGerman0", texts[0].GetComponent<TextMesh>().text);
		cutscene.SendMessage("Text0Off");
		Assert.False(texts[0].activeSelf);
		cutscene.SendMessage("Text1On");
		EngineHost.Press("Submit");
		EngineHost.Frame();
		Assert.False(texts[1].activeSelf);
		Assert.True(intro.fade.activeSelf);
		Assert.True(cutscene.GetComponent<AudioSource>().mute);
		EngineHost.Run(1.9f);
		Assert.Equal("", Loaded);
		EngineHost.Run(0.2f);
		Assert.Equal("Title_Screen", Loaded);
	}
}
