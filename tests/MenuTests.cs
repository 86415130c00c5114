// Jobs 1-4, 11 and 17-19: menus, story pages, instructions, dialogs, game over and the author's test scripts.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts on an engine reset by the SceneTest constructor, but static fields such as
/// stressi.pisteet are not reset, so a test that reads them sets them itself first.
/// </summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void MainMenuClearsTheStressThenLoadsTheLevelOrQuits()
	{
		// These values start non-zero so that the assertion after the first Run proves the main
		// menu cleared them before any button was clicked.
		stressi.StressAccumulator = stressi.StressLevel = 30;
		stressi.pisteet = 3;
		LevelMenuButton start = New<LevelMenuButton>("aloita", typeof(Renderer));
		start.level = 3;
		Engine.Run();
		Assert.Equal((0f, 0f, 0), (stressi.StressAccumulator, stressi.StressLevel, stressi.pisteet));

		// A click counts only when followed by Run; the button is expected to turn blue and load
		// its own level field.
		Engine.Click(start.gameObject);
		Engine.Run();
		Assert.Equal(Color.blue, start.renderer.material.color);
		Assert.Equal(3, Engine.Level);

		GameObject quit = New<QuitMenuButton>("lopeta", typeof(Renderer)).gameObject;
		Engine.Run();
		Engine.Click(quit);
		Engine.Run();
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void ButtonReleasedAfterTheMouseLeftDoesNothing()
	{
		LevelButton button = New<LevelButton>("valikko", typeof(Renderer));
		button.level = 2;
		Engine.Run();
		Engine.Click(button.gameObject);
		// The pointer leaves before the frame runs, so the release falls outside the button: the
		// colour stays white and neither a load nor a quit happens.
		Engine.Leave(button.gameObject);
		Engine.Run();
		Assert.Equal(Color.white, button.renderer.material.color);
		Assert.Null(Engine.Level);
		Assert.False(Engine.Quitted);
	}

	[Fact]
	public void LevelSelectMenuTogglesItsBoxAndPrintsLoadRequests()
	{
		New<LevelSelectMenu>("menu");
		Engine.Run();
		Assert.Equal(new[] { "Toggle: Valitse (on)", "Box: Click here!", "Button: Level 1", "Button: Level 2" }, Engine.Gui);
		Engine.Button("Level 2");
		// Two runs are needed before the GUI is read again; after Level 2 the box is still listed,
		// but after Level 1 only the switched-off toggle remains.
		Engine.Run(2);
		Assert.Contains("Box: Click here!", Engine.Gui);
		Engine.Button("Level 1");
		Engine.Run(2);
		// Load requests appear only as log lines, in click order.
		Assert.Equal(new[] { "Application.LoadLevel (2)", "Application.LoadLevel (1)" }, Engine.Log);
		Assert.Equal(new[] { "Toggle: Valitse (off)" }, Engine.Gui);
		Engine.Button("Valitse");
		Engine.Run();
		Assert.Contains("Box: Click here!", Engine.Gui);
	}

	[Fact]
	public void StoryPagesTurnOnEnterAndTheFifthLoadsTheNextLevel()
	{
		intro story = New<intro>("tarina", typeof(TextMesh));
		story.seurLevel = 4;
		Engine.Run();
		Assert.StartsWith("Tämä on Tero.", Text(story));
		Engine.Press("return");
		Engine.Run();
		Assert.StartsWith("Tero on juuri päässyt", Text(story));
		// Three more presses turn pages 3, 4 and 5, using "enter" where the earlier press used
		// "return", so both keys are covered.
		for (int page = 3; page <= 5; page++)
		{
			Engine.Press("enter");
			Engine.Run();
		}
		Assert.StartsWith("Minne tämä eeppinen", Text(story));
		// The fifth page is showing but nothing has loaded yet; only one further press loads
		// seurLevel.
		Assert.Null(Engine.Level);
		Engine.Press("return");
		Engine.Run();
		Assert.Equal(4, Engine.Level);

		TutorialSequence tutorial = New<TutorialSequence>("tut", typeof(TextMesh));
		tutorial.seurLevel = 5;
		Engine.Run();
		Assert.Equal(".", Text(tutorial));
		// Five presses move from page 1 to page 6. The log still holds the story's earlier load,
		// so both entries are expected in that order.
		for (int page = 2; page <= 6; page++)
		{
			Engine.Press("return");
			Engine.Run();
		}
		Assert.Equal(new[] { "LoadLevel 4", "LoadLevel 5" }, Engine.Log);
	}

	[Fact]
	public void CorridorInstructionsHideOnAloitaOrEnterAndStartTheStress()
	{
		// Cleared first so the later assertion shows the instructions switched it on.
		stressi.IsGrowing = false;
		New<kaytavaOhjeet>("ohjeet");
		Engine.Run();
		Assert.StartsWith("Box: \n\n\nLiikuta hahmoa", Engine.Gui[0]);
		Assert.Equal("Button: Aloita", Engine.Gui[1]);
		Engine.Button("Aloita");
		Engine.Run(2);
		Assert.Equal(new[] { "piilota ohjeet" }, Engine.Log);
		Assert.Empty(Engine.Gui);
		Assert.True(stressi.IsGrowing);

		// Cleared again because the static flag carries over from the first half of the test.
		stressi.IsGrowing = false;
		New<kaytavaOhjeet>("ohjeet2");
		Engine.Run();
		Engine.Press("enter");
		Engine.Run();
		Assert.Empty(Engine.Gui);
		Assert.True(stressi.IsGrowing);
	}

	[Fact]
	public void InGameDialogsOpenOnClickCloseAndGoToTheMainMenu()
	{
		GameObject second = New<dialogi>("dialogi").gameObject;
		Engine.Run();
		Engine.Click(second);
		Engine.Run();
		Assert.Equal(new[] { "Box: Valitse!", "Button: Nappi 1", "Button: Nappi 2" }, Engine.Gui);
		Engine.Button("Nappi 2");
		Engine.Run(2);
		Assert.Empty(Engine.Gui);

		GameObject menu = New<MainMenuDialog>("valikko").gameObject;
		Engine.Run();
		Engine.Click(menu);
		Engine.Run();
		// "..." only closes the dialog, so the next click opens it again and no level is loaded.
		Engine.Button("...");
		Engine.Run(2);
		Assert.Empty(Engine.Gui);
		Engine.Click(menu);
		Engine.Run();
		Assert.Equal(new[] { "Box: Valitse!", "Button: Päävalikkoon", "Button: ..." }, Engine.Gui);
		Engine.Button("Päävalikkoon");
		Engine.Run();
		// Level 0 is what the "Päävalikkoon" button loads.
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void ResetButtonClearsTheGameAndLoadsTheMainMenu()
	{
		// Non-zero game state lets the assertion show that the reset button cleared all three
		// values.
		stressiMaara.stressi = 50;
		stressi.IsGrowing = true;
		pisaralaskuri.misses = 3;
		ResetButton reset = New<ResetButton>("reset", typeof(Renderer));
		Engine.Run();
		Engine.Click(reset.gameObject);
		Engine.Run();
		Assert.Equal(Color.black, reset.renderer.material.color);
		Assert.Equal((0f, false, 0), (stressiMaara.stressi, stressi.IsGrowing, pisaralaskuri.misses));
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void FinalScoreReadsThePoints()
	{
		stressi.pisteet = 42;
		loppupisteet score = New<loppupisteet>("pisteet", typeof(TextMesh));
		Engine.Run();
		Assert.Equal("Pisteesi: 42", Text(score));
	}

	[Fact]
	public void AuthorsTestScriptsColourStyleAndSlide()
	{
		ColorizedText text = New<ColorizedText>("teksti", typeof(Renderer));
		New<styletest>("tyyli");
		testEventScript slider = New<testEventScript>("liukuja");
		// The slider starts at x = 50 and is expected at about 30 after 49 runs; the 0.01
		// tolerance allows for float rounding.
		slider.transform.position = new Vector3(50, 0, 0);
		Engine.Run();
		Assert.Equal(Color.green, text.renderer.material.color);
		Assert.Equal(new[] { "Box [button]: tähän kirjoitusta", "Button: Aloita" }, Engine.Gui);
		Engine.Button("Aloita");
		Engine.Run(49);
		Assert.Equal(new[] { "piilota ohjeet" }, Engine.Log);
		Assert.Equal(30, slider.transform.position.x, 0.01);
		// After 210 more runs the slider's script should have loaded level 1.
		Engine.Run(210);
		Assert.Equal(1, Engine.Level);
	}
}
