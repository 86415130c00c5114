// Jobs 5-10 and 12: the corridor, its stress, walkers, banana, doors and the notices of the events' results.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Engine.Reset leaves the scripts' static fields as they are, so tests that read a static such as
/// stressiMaara.stressi or stressi.IsGrowing assign it first.
/// </summary>
public class CorridorTests : SceneTest
{
	[Fact]
	public void ClickedCircleSendsTeroWalkingAnimatedWithTheCamerasFollowing()
	{
		pelaajaLiike tero = New<pelaajaLiike>("tero", typeof(Renderer));
		tero.transform.position = new Vector3(0, -60, 5);
		merkinKlikkaus circle = New<merkinKlikkaus>("rinkula");
		circle.transform.position = new Vector3(200, -100, 0);
		kameraliike right = New<kameraliike>("kamera");
		kameraliikevasen left = New<kameraliikevasen>("kamera2");
		Engine.Run();
		// The click is queued now and delivered in the next frame as OnMouseEnter, then OnMouseUp.
		Engine.Click(circle.gameObject);
		Engine.Run(50);
		// 50 frames of 0.02 s is one simulated second. By then tero has moved 122 units and its
		// texture is mirrored (scale x -0.33, offset 0.66).
		Assert.Equal(122, Vector3.Distance(tero.transform.position, new Vector3(0, -60, 5)), 3);
		Assert.Equal(-0.33f, tero.renderer.material.mainTextureScale.x);
		Assert.Equal(0.66f, tero.renderer.material.mainTextureOffset.x);
		Engine.Run(50);
		Vector3 stop = tero.transform.position;
		// The expected stop at (200, -55, 10) is not the circle's own position (200, -100, 0).
		Assert.InRange(Vector3.Distance(stop, new Vector3(200, -55, 10)), 0, 3);
		Engine.Run(5);
		Assert.Equal(stop, tero.transform.position);
		// kamera ends 130 units left of tero and kamera2 80 units right.
		Assert.Equal((stop.x - 130, stop.x + 80), (right.transform.position.x, left.transform.position.x));
	}

	[Fact]
	public void StressMeterGrowsFromTheCarriedStressAndKeepsIt()
	{
		stressiMaara.stressi = 40;
		stressi.IsGrowing = true;
		New<stressi>("mittari");
		Engine.Run();
		Assert.Equal("Box: stressi: 40", Engine.Gui[0]);
		// 100 frames of 0.1 s is ten simulated seconds, over which the displayed value goes from
		// 40 to 45.
		Engine.Run(100, 0.1f);
		Assert.Equal("Box: stressi: 45", Engine.Gui[0]);
		Assert.Equal(45, stressiMaara.stressi);

		// The next frame clears the scene as a level change does. The static 45 survives into the
		// new meter even with growing switched off.
		Application.LoadLevel(5);
		Engine.Run();
		stressi.IsGrowing = false;
		New<stressi>("mittari");
		Engine.Run();
		Assert.Equal("Box: stressi: 45", Engine.Gui[0]);
	}

	[Fact]
	public void StressReaching100LoadsTheGameOverLevel()
	{
		stressiMaara.stressi = 99;
		stressi.IsGrowing = true;
		New<stressi>("mittari");
		// 20 frames of 0.1 s is two seconds with no level loaded. Level 1 appears within the next
		// two frames.
		Engine.Run(20, 0.1f);
		Assert.Null(Engine.Level);
		Engine.Run(2, 0.1f);
		Assert.Equal(1, Engine.Level);
	}

	[Fact]
	public void HiddenResetButtonDropsTheStressAccumulator()
	{
		stressi.IsGrowing = false;
		New<stressi>("mittari");
		Engine.Run();
		// Tab and F8 alone do not show the button; all three keys pressed in the same frame do.
		Engine.Press("tab", "f8");
		Engine.Run();
		Assert.DoesNotContain("Button: kuseta", Engine.Gui);
		Engine.Press("right shift", "tab", "f8");
		Engine.Run();
		Assert.Contains("Button: kuseta", Engine.Gui);
		// The label is consumed by the next frame's GUI pass.
		Engine.Button("kuseta");
		Engine.Run();
		Assert.Equal(-1000, stressi.StressAccumulator);
	}

	[Fact]
	public void WalkersAppearInTwoLanesAndWalkToTheirTarget()
	{
		stressi.IsGrowing = false;
		// targetX is set on the prefab, and Engine.Copy copies field values into every clone.
		GameObject prefab = Engine.Prefab("kavelija", typeof(kavelijaliike), typeof(Renderer));
		prefab.GetComponent<kavelijaliike>().targetX = -1400;
		stressi spawner = New<stressi>("mittari");
		spawner.kavelija = prefab;
		spawner.alaraja = spawner.ylaraja = 0.5f;
		Engine.Run();
		// Exactly one clone exists after the first frame.
		GameObject first = Engine.Objects.Single(o => o.name == "kavelija(Clone)");
		Assert.Equal(0, first.transform.position.y);
		int speed = first.GetComponent<kavelijaliike>().nopeus;
		Assert.InRange(speed, 70, 299);
		Engine.Run(15);
		Assert.Equal(new Vector2(0.33f, 0), first.renderer.material.mainTextureOffset);
		// 0.32 is 16 frames of 0.02 s, so the clone moves in every frame from the one it appeared
		// in, starting from x -1500.
		Assert.Equal(-1500 + speed * 0.32f, first.transform.position.x, 0.1);
		Engine.Run(15);
		// By 31 frames a clone stands in the other lane, at y -95.
		Assert.Contains(Engine.Objects, o => o.name == "kavelija(Clone)" && o.transform.position.y == -95);
		Engine.Run(60);
		Assert.DoesNotContain(first, Engine.Objects);
	}

	[Fact]
	public void WalkerComingFromTheRightIsDestroyedAtItsTarget()
	{
		kavelijaliike walker = New<kavelijaliike>("kavelija", typeof(Renderer));
		walker.targetX = 10;
		walker.transform.position = new Vector3(20, 0, 0);
		Engine.Run(5);
		Assert.Equal(-0.33f, walker.renderer.material.mainTextureScale.x);
		// Starting 10 units right of its target, the walker reaches x = 10 within five frames. It
		// is removed in the frame after.
		Assert.Equal(10, walker.transform.position.x);
		Assert.Contains(walker.gameObject, Engine.Objects);
		Engine.Run();
		Assert.Empty(Engine.Objects);
	}

	[Fact]
	public void BananaSlipAddsStressAndShowsANoticeFor1point4Seconds()
	{
		stressi.StressAccumulator = 0;
		GameObject tero = Engine.Create("tero", typeof(Collider));
		banaanskript banana = New<banaanskript>("banaani", typeof(Collider));
		banana.transform.position = new Vector3(100, -80, 0);
		banana.ilmotus = Engine.Prefab("ilmotus", typeof(stressitextpoisto), typeof(TextMesh)).transform;
		Engine.Run();
		Engine.Touch(tero, banana.gameObject);
		// The trigger messages go out in the first of these frames.
		Engine.Run(2);
		Assert.Equal(new[] { "liukastuu" }, Engine.Log);
		Assert.Equal(5, stressi.StressAccumulator);
		GameObject notice = Engine.Objects.Single(o => o.name == "ilmotus(Clone)");
		// This is the banana's position (100, -80, 0) moved by (-10, +60, +10).
		Assert.Equal(new Vector3(90, -20, 10), notice.transform.position);
		Assert.Equal("Stressi + 5", Text(notice.transform));
		// 70 frames in all is 1.4 s, and the notice is still there. By 73 frames (1.46 s) it is
		// gone.
		Engine.Run(68);
		Assert.Contains(notice, Engine.Objects);
		Engine.Run(3);
		Assert.DoesNotContain(notice, Engine.Objects);
	}

	[Fact]
	public void EventsAreEnteredByClickByWalkingInAndThroughTheDoor()
	{
		meneEventtiin sign = New<meneEventtiin>("ovi");
		sign.eventNumber = 6;
		Engine.Run();
		Engine.Click(sign.gameObject);
		Engine.Run();
		Assert.Equal(6, Engine.Level);

		GameObject map = New<klikkaus>("kartta").gameObject;
		Engine.Run();
		Engine.Click(map);
		Engine.Run();
		Assert.Equal(2, Engine.Level);

		kollaideriskripti area = New<kollaideriskripti>("alue", typeof(Collider));
		area.siirrySeurEvent = true;
		area.seurLevel = 7;
		Engine.Run();
		// The touch reaches both objects, and only the area's script acts on it.
		Engine.Touch(Engine.Create("tero", typeof(Collider)), area.gameObject);
		Engine.Run();
		Assert.Equal(new[] { "LoadLevel 6", "LoadLevel 2", "osui", "LoadLevel 7" }, Engine.Log);

		DoorPrompt door = New<DoorPrompt>("uloskaynti", typeof(AudioSource));
		door.level = 9;
		Engine.Run();
		Engine.Click(door.gameObject);
		Engine.Run();
		Assert.Equal(new[] { "Box: Haluatko mennä ovesta?", "Button: Kyllä", "Button: En" }, Engine.Gui);
		Engine.Button("Kyllä");
		// 45 frames of 0.02 s is 0.9 s before the clip is heard. The level loads within 10 frames
		// after.
		Engine.Run(45);
		Assert.Equal("uloskaynti plays clip", Engine.Log.Last());
		Engine.Run(10);
		Assert.Equal(9, Engine.Level);
	}

	[Fact]
	public void DoorQuestionAnsweredNoClosesWithoutLoading()
	{
		DoorPrompt door = New<DoorPrompt>("uloskaynti", typeof(AudioSource));
		Engine.Run();
		Engine.Click(door.gameObject);
		Engine.Run();
		Engine.Button("En");
		Engine.Run(100);
		// Answering "En" removes the question, and nothing is logged: no sound and no level load.
		Assert.Empty(Engine.Gui);
		Assert.Empty(Engine.Log);
	}

	[Fact]
	public void EventResultNoticesShowWhatEachEventAddedFor2point5Seconds()
	{
		Kamera.lisays = 14;
		Vesisade.lisays = 10;
		vaihtoehdot.lisastressi = 7;
		kaytava2 camera = New<kaytava2>("kamera", typeof(TextMesh));
		kaytava3 water = New<kaytava3>("vesi", typeof(TextMesh));
		kaytava4 basement = New<kaytava4>("kellari", typeof(TextMesh));
		// 120 frames is 2.4 s, with all three notices still showing their static value.
		Engine.Run(120);
		Assert.Equal(new[] { "Stressi + 14", "Stressi + 10", "Stressi + 7" }, new[] { Text(camera), Text(water), Text(basement) });
		// At 130 frames (2.6 s), all three objects have removed themselves.
		Engine.Run(10);
		Assert.Empty(Engine.Objects);
	}
}
