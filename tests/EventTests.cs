// Jobs 13-16: the camera, water, bully and basement events.
using System.Linq;
using UnityEngine;
using Xunit;

public class EventTests : SceneTest
{
	[Fact]
	public void CameraEventPhotographsTeroInFrameAndAddsTheStress()
	{
		kameraintro reporter = New<kameraintro>("toimittaja", typeof(TextMesh));
		reporter.seurLevel = 8;
		Engine.Run();
		Assert.StartsWith("Hei! Kylläpäs", Text(reporter));
		// Each "return" press turns one page. The second press loads seurLevel.
		Engine.Press("return");
		Engine.Run();
		Assert.StartsWith("\nNo mutta tottakai", Text(reporter));
		Engine.Press("return");
		Engine.Run();
		Assert.Equal(8, Engine.Level);

		stressiMaara.stressi = 0;
		New<ohjeruutuKamera>("ohje", typeof(AudioSource));
		Kamera camera = New<Kamera>("kamera", typeof(AudioSource), typeof(Collider));
		camera.aika = 3;
		camera.kuvaVali = 0.8f;
		camera.seurLevel = 3;
		liike tero = New<liike>("tero", typeof(Collider));
		tero.transform.rotation = Quaternion.Euler(90, 0, 0);
		tero.speed = 100;
		otaKuva lens = New<otaKuva>("linssi", typeof(Collider));
		Engine.Run();
		Assert.StartsWith("Box: Tässä eventissä on tarkoitus väistellä", Engine.Gui[0]);
		// Skip(2) passes over the instruction box and the GUI line after it.
		Assert.Equal(new[] { "Box: Aikaa jäljellä: 3", "Box: kuvia: 0" }, Engine.Gui.Skip(2));
		Engine.Button("Aloita");
		Engine.Run();
		Assert.True(Kamera.started);
		Assert.Contains("ohje plays clip", Engine.Log);

		Engine.Touch(camera.gameObject, tero.gameObject);
		Engine.Touch(lens.gameObject, tero.gameObject);
		// Axis values persist, so both axes stay at 1 for every following frame.
		Engine.Axis("Horizontal", 1);
		Engine.Axis("Vertical", 1);
		Engine.Run(50);
		// Within one second, with a photo interval of 0.8 s, the camera and the lens each counted
		// one photo.
		Assert.Equal((1, 1), (camera.kuvia, lens.kuvia));
		Assert.Contains("kamera plays clip", Engine.Log);
		Assert.Equal("Box: kuvia: 1", Engine.Gui.Last());
		Assert.NotEqual(new Vector3(0, 0, 0), camera.transform.position);
		// After one second at speed 100 with Horizontal at 1, tero's x is -100.
		Assert.Equal(-100, tero.transform.position.x, 0.1);
		Engine.Run(100);
		// Three seconds in all matches aika = 3. Since stressi started at 0, it now equals exactly
		// the 14 added.
		Assert.Equal(new Vector3(-193, 75, 0), tero.transform.position);
		Assert.Equal(3, Engine.Level);
		Assert.Equal(14, Kamera.lisays);
		Assert.Equal(Kamera.lisays, stressiMaara.stressi);
	}

	[Fact]
	public void CameraCountsAPhotoOnlyWhileTeroIsInItsFrame()
	{
		Kamera camera = New<Kamera>("kamera", typeof(AudioSource));
		GameObject tero = Engine.Create("tero", typeof(Collider));
		Engine.Run();
		// Setting the static directly skips the instruction screen.
		Kamera.started = true;
		Engine.Touch(camera.gameObject, tero);
		Engine.Run(55);
		Engine.Part(camera.gameObject, tero);
		Engine.Run(50);
		// Two shots are heard in 2.1 s, but only the one taken while touching counts.
		Assert.Equal(2, Engine.Log.Count(line => line == "kamera plays clip"));
		Assert.Equal(1, camera.kuvia);
	}

	[Fact]
	public void WaterEventDropsCatchesAndCountsMisses()
	{
		tippaintro plumber = New<tippaintro>("vuoto", typeof(TextMesh));
		plumber.seurLevel = 10;
		Engine.Run();
		Assert.StartsWith("Ööh, tuota...", Text(plumber));
		// "enter" advances this intro, where the camera intro takes "return".
		Engine.Press("enter");
		Engine.Run();
		Assert.Equal(10, Engine.Level);

		New<ohjeruutuPisara>("ohje");
		Vesisade bucket = New<Vesisade>("ampari", typeof(pisaraAani), typeof(AudioSource), typeof(Collider));
		bucket.aika = 3;
		bucket.seurLevel = 4;
		bucket.pisaraVali = 0.5f;
		bucket.tippa = Engine.Prefab("tippa", typeof(poistaPisara), typeof(Collider)).transform;
		New<Testaus>("testi").tippa = bucket.tippa;
		GameObject floor = New<pisaralaskuri>("lattia", typeof(Collider)).gameObject;
		Engine.Run();
		// The first entry is compared only up to its first colon, since its text follows.
		Assert.Equal(new[] { "Box [box, font 20]", "Button [button, font 20]: Aloita" }, new[] { Engine.Gui[0].Split(':')[0], Engine.Gui[1] });
		Assert.StartsWith("Tässä eventissä on tarkoitus kerätä", Engine.Gui[0].Split(": ")[1]);
		Engine.Press("return");
		Engine.Run();
		Assert.Equal(new[] { "Box [box, font 20]: Aikaa jäljellä: 2\nMissattuja: 0" }, Engine.Gui);

		// After F1, two objects stand at (10, 10, 0).
		Engine.Press("f1");
		Engine.Run();
		Assert.Equal(2, Engine.Objects.Count(o => o.transform.position.Equals(new Vector3(10, 10, 0))));
		Engine.Run(25);
		GameObject[] drops = Engine.Objects.Where(o => o.name == "tippa(Clone)").ToArray();
		// drops[2] is the third drop clone in scene order.
		Assert.InRange(drops[2].transform.position.x, -150, 149);
		Assert.Equal(120, drops[2].transform.position.y);
		// One drop touches the bucket and one the floor, in the same frame.
		Engine.Touch(bucket.gameObject, drops[0]);
		Engine.Touch(floor, drops[1]);
		Engine.Run();
		Assert.Equal((1, 1), (bucket.keratty, pisaralaskuri.misses));
		Assert.Contains("ampari plays tippaAani", Engine.Log);
		Assert.Contains("ampari plays clip", Engine.Log);
		Assert.DoesNotContain(drops[0], Engine.Objects);
		Assert.DoesNotContain(drops[1], Engine.Objects);
		Assert.EndsWith("Missattuja: 1", Engine.Gui.Single());
		// Another 100 frames ends the timer, and seurLevel 4 loads.
		Engine.Run(100);
		Assert.Equal(4, Engine.Level);
	}

	[Fact]
	public void WaterPenaltyIsMissesTimesRankaisukerroin()
	{
		stressiMaara.stressi = 10;
		Vesisade bucket = New<Vesisade>("ampari");
		bucket.aika = 1;
		bucket.rankaisukerroin = 7;
		Engine.Run();
		pisaralaskuri.misses = 3;
		Vesisade.vuotaa = true;
		Engine.Run();
		// The penalty is misses times rankaisukerroin: 3 × 7 = 21. It is added to the 10 already
		// there, giving 31.
		Assert.Equal(21, Vesisade.lisays);
		Assert.Equal(31, stressiMaara.stressi);
		// seurLevel is not set here, so level 0 loads.
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void CountersOfAnEarlierGameOrEventAreResetWhenTheirSceneBegins()
	{
		pisaralaskuri.misses = 4;
		stressiMaara.stressi = 50;
		stressi.IsGrowing = true;
		New<pisaralaskuri>("lattia");
		New<stressiMaara>("valikko");
		Engine.Run();
		// The first frame puts all three stale statics back to their starting values.
		Assert.Equal((0, 0f, false), (pisaralaskuri.misses, stressiMaara.stressi, stressi.IsGrowing));
	}

	[Fact]
	public void BullyRepliesToTheChosenAnswerHitsAndFadesOut()
	{
		puheintro bully = New<puheintro>("kiusaaja", typeof(TextMesh));
		GameObject reply = Engine.Create("tekstiObjekti", typeof(TextMesh));
		kuulgailiike mover = New<kuulgailiike>("kuulgai");
		mover.transform.position = new Vector3(300, -40, 90);
		ChoiceButton answer = New<ChoiceButton>("vastaus2", typeof(Renderer), typeof(AudioSource));
		answer.vaihtoehtoNro = 2;
		answer.level = 11;
		Engine.Run();
		Assert.Equal("Menossa jonnekin, luuseri?", Text(bully));
		Engine.Click(answer.gameObject);
		Engine.Run();
		Assert.Equal("Niinkö? No mitäs sitten toljotat siinä?", Text(reply.transform));
		// Choosing answer 2 logs only its hit sound.
		Assert.Equal(new[] { "vastaus2 plays iskuAani" }, Engine.Log);
		Assert.Equal(Color.blue, answer.renderer.material.color);
		Engine.Run(149);
		// 150 frames after the click, kuulgai has moved from x 300 to 119, and no fade is drawn
		// yet.
		Assert.Equal(new Vector3(119, -40, 90), mover.transform.position);
		Assert.Empty(Engine.Gui);
		Engine.Run(5);
		// Five frames later, a fading black texture is drawn. Within 100 more frames, level 11
		// loads.
		Assert.StartsWith("DrawTexture: blackTexture, alpha", Engine.Gui.Single());
		Engine.Run(100);
		Assert.Equal(11, Engine.Level);
	}

	[Fact]
	public void BullyTakesOneChoiceOnly()
	{
		GameObject reply = Engine.Create("tekstiObjekti", typeof(TextMesh));
		ChoiceButton answer = New<ChoiceButton>("vastaus1", typeof(Renderer), typeof(AudioSource));
		answer.vaihtoehtoNro = 1;
		Engine.Run();
		Engine.Click(answer.gameObject);
		Engine.Run();
		// The reply is cleared so that a second reply would show up.
		reply.GetComponent<TextMesh>().text = "";
		Engine.Click(answer.gameObject);
		Engine.Run();
		Assert.Equal("", Text(reply.transform));
		// The second click changes nothing, and only the first sound is logged.
		Assert.Single(Engine.Log);
	}

	// The basement scene: answers 1-3 and "jatkuminen" (0), shown once the scene has faded in.
	static vaihtoehdot[] Basement()
	{
		New<kysymykset>("ohjaaja");
		New<muuttujat>("laskuri");
		Engine.Create("kysymys", typeof(TextMesh));
		Engine.Create("liikunnanopettaja", typeof(Renderer));
		Engine.Create("kuulgai", typeof(Renderer));
		// The array order matches the names, so each index is also the answer's number.
		vaihtoehdot[] answers = new[] { "jatkuminen", "vaihtoehto1", "vaihtoehto2", "vaihtoehto3" }
			.Select((name, number) => New<vaihtoehdot>(name, typeof(TextMesh), typeof(Renderer))).ToArray();
		for (int number = 0; number < 4; number++)
		{
			answers[number].vaihtoehtoNro = number;
			answers[number].seurLevel = 12;
		}
		// 125 frames is 2.5 s, long enough for the fade-in before any answer.
		Engine.Run(125);
		return answers;
	}

	static string Question() => Text(GameObject.Find("kysymys").transform);

	static void Choose(vaihtoehdot answer)
	{
		// Each choice gets its own frame, since messages are delivered one frame after being
		// queued.
		Engine.Click(answer.gameObject);
		Engine.Run();
	}

	[Fact]
	public void BasementDialogueWalksNineRoundsAndAddsTheGatheredStress()
	{
		stressiMaara.stressi = 10;
		vaihtoehdot[] answers = Basement();
		Assert.Equal("- Jahas, viimeinkin pikku prinsessamme herää unestaan.", Question());
		Assert.Equal("- Mitä aiot tehdä minulle?", Text(answers[2]));
		Choose(answers[2]);
		Assert.Equal("- Hahhah! Pelottaako sinua, pientä raukkaa? Hyvä...", Question());
		Choose(answers[0]);
		Choose(answers[0]);
		Assert.True(GameObject.Find("liikunnanopettaja").renderer.enabled);
		Choose(answers[0]);
		Assert.False(GameObject.Find("kuulgai").renderer.enabled);
		Assert.Equal("- Irrota minun köyteni, minä haluan pois täältä!", Text(answers[2]));
		Choose(answers[2]);
		Choose(answers[0]);
		Choose(answers[3]);
		Choose(answers[0]);
		Assert.StartsWith("*huokaus*", Question());
		Assert.Equal(12, vaihtoehdot.lisastressi);
		Choose(answers[0]);
		// The gathered 12 is added to the 10 set above, giving 22.
		Assert.Equal(22, stressiMaara.stressi);
		Assert.Equal(12, Engine.Level);

		// The last choice loaded level 12, which cleared the scene, so this builds a fresh
		// basement. Answer 1 to the first question brings another line.
		answers = Basement();
		Choose(answers[1]);
		Assert.StartsWith("- Miksi? Koska sinä olet heikko", Question());
	}

	[Fact]
	public void BasementDoesNotCountJatkuminenWhereAnAnswerIsWanted()
	{
		vaihtoehdot[] answers = Basement();
		// Choosing "jatkuminen" at the first question leaves that question in place and turns its
		// own text into a prompt.
		Choose(answers[0]);
		Assert.Equal("- Jahas, viimeinkin pikku prinsessamme herää unestaan.", Question());
		Assert.Equal("valitse vaihtoehto...", Text(answers[0]));
		Choose(answers[3]);
		Assert.StartsWith("- Edelleen yrität esittää mykkää", Question());
		Assert.Equal(4, vaihtoehdot.lisastressi);
	}
}
