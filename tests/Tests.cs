/*
 * Drives each game script by hand against the stubs: a test sets Screen, Time, PlayerPrefs and
 * runner fields directly, calls Start, Update or OnTriggerEnter, and checks the text, positions,
 * saved values or panel transitions. Add builds the objects, so each new GameObject also joins the
 * shared static scene list. Stub state is static and outlives a test, so a changed value such as
 * Screen.dpi is put back by hand.
 */
using System.Collections;
using UnityEngine;
using Xunit;

// One class: the stand-ins' state is static.
public class Tests {
	static T Add<T> (GameObject o = null) where T : Component, new() { return (o ?? new GameObject()).AddComponent<T>(); }

	/// <summary>
	/// A Character-tagged runner for the score and timer tests; scoreFreeze 1 and timeOnOffTrigger
	/// true let score and time count.
	/// </summary>
	static GP_CharacterController Runner () {
		var runner = Add<GP_CharacterController>(new GameObject { tag = "Character" });
		runner.runSpeed = 5; runner.scoreFreeze = 1; runner.timeOnOffTrigger = true;
		return runner;
	}

	[Fact]
	public void SplashWaitsOneSecondThenLoadsMainMenu () {
		Application.LoadLevel("Splash");
		IEnumerator start = Add<LoadingButtonInvoke>().Start();
		start.MoveNext();
		// The first step only yields a one-second wait; the level changes on the second step.
		Assert.Equal(1f, ((WaitForSeconds)start.Current).seconds);
		Assert.Equal("Splash", Application.loadedLevelName);
		start.MoveNext();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SoundObjectOutlivesLevelLoad () {
		var sound = Add<SFX_DontDestrotOnLoad>();
		var other = new GameObject();
		sound.Awake();
		// Only objects passed to DontDestroyOnLoad survive, so the plain object is gone.
		Application.LoadLevel("MainMenu");
		Assert.Contains(sound.gameObject, GameObject.scene);
		Assert.DoesNotContain(other, GameObject.scene);
	}

	[Fact]
	public void BannerAtTopCentreOnce () {
		// A dpi of 240 makes getScreenDensity return 1.5; dpi is set back to 160 after Start
		// because it is static.
		Screen.width = 600; Screen.dpi = 240;
		var banner = Add<AdMobBanner>();
		banner.adMobPubliserId = "pub-1";
		banner.Start();
		Screen.dpi = 160;
		Assert.Equal(("pub-1", AdMobAndroidAd.Banner11, 60f, 0f), (AdMobAndroid.publisherId, AdMobAndroid.banner.Value, AdMobAndroid.x, AdMobAndroid.y));
		AdMobAndroid.banner = null;
		// With the stored banner cleared, a second Start must still create none.
		banner.Start();
		Assert.Null(AdMobAndroid.banner);
	}

	[Fact]
	public void DestroyBannerRemovesIt () {
		AdMobAndroid.createBanner(AdMobAndroidAd.Banner11, 0, 0);
		Add<DestroyBanner>().Start();
		Assert.Null(AdMobAndroid.banner);
	}

	[Fact]
	public void BackButtonScalesWithRatio () {
		Screen.width = 480; Screen.height = 800;
		var button = Add<BackButtonPosition>();
		button.transform.localPosition = new Vector3(9, 0, 0);
		button.Start();
		Assert.Equal(9.5f, button.transform.localPosition.x, 3);
	}

	[Fact]
	public void TitleMovesWithRatio () {
		Screen.width = 480; Screen.height = 800;
		var title = Add<ScreenRes>();
		title.Start();
		Assert.Equal(-61.625f, title.transform.position.x, 3);
	}

	[Fact]
	public void LoaderLoadsChosenLevel () {
		PlayerPrefs.SetInt("CurrentLevelToLoad", 3);
		Add<LoadLevel>().Start();
		Assert.Equal("Level_3", Application.loadedLevelName);
	}

	[Fact]
	public void ScoreCountsAfterTwoSecondsAtFreezeRate () {
		var runner = Runner();
		var score = Add<ScoreText>();
		score.character = runner.gameObject;
		score.scoreText = Add<SpriteText>();
		score.Start();
		string Shown () { score.Update(); return score.scoreText.Text; }
		// At one second into the level the score still shows 0; at three it shows 100 in cyan.
		Time.deltaTime = 0.5f; Time.timeSinceLevelLoad = 1;
		Assert.Equal("0", Shown());
		Time.timeSinceLevelLoad = 3;
		Assert.Equal("100", Shown());
		Assert.Equal(Color.cyan, score.scoreText.color);
		// A scoreFreeze of 0 holds the score and turns it red; a runSpeed of 0 holds it too.
		runner.scoreFreeze = 0;
		Assert.Equal("100", Shown());
		Assert.Equal(Color.red, score.scoreText.color);
		runner.scoreFreeze = 2; runner.runSpeed = 0;
		Assert.Equal("100", Shown());
	}

	[Fact]
	public void FinishSavesScoreOnlyForRunner () {
		var score = Add<ScoreText>();
		score.score = 42;
		score.OnTriggerEnter(Add<Collider>(new GameObject { tag = "Character" }));
		score.score = 7;
		// This collider's object keeps the default Untagged tag, so 7 is not saved and 42 stays.
		score.OnTriggerEnter(Add<Collider>());
		Assert.Equal(42, PlayerPrefs.GetInt("Level1_restTimeScore"));
	}

	[Fact]
	public void TimerCountsDownWithBonusesAndHolds () {
		var runner = Runner();
		runner.bonusObjectCount = 3; runner.redLineCount = 1;
		var timer = Add<TimeCounter>();
		timer.character = runner.gameObject;
		timer.perLevelStateObject = new GameObject();
		Add<PerLevelState>(timer.perLevelStateObject).levelTime = 60;
		timer.counterMinutes = Add<SpriteText>(); timer.counterSeconds = Add<SpriteText>(); timer.counterMiliSeconds = Add<SpriteText>();
		timer.Start();
		string Shown () { timer.Update(); return timer.counterMinutes.Text + ":" + timer.counterSeconds.Text + "." + timer.counterMiliSeconds.Text; }
		Time.deltaTime = 10;
		Assert.Equal("0:54.00", Shown());
		// Turning timeOnOffTrigger off holds the shown time; the later 100 s step stops the
		// display at zero instead of going below it.
		runner.timeOnOffTrigger = false;
		Assert.Equal("0:54.00", Shown());
		runner.timeOnOffTrigger = true; Time.deltaTime = 100;
		Assert.Equal("0:00.00", Shown());
	}

	[Fact]
	public void RestartPanelsComeInAfterOneSecondOfDeathOnce () {
		var restart = Add<TapRestartButton>();
		restart.character = new GameObject();
		var panels = new[] { restart.tapRestartPanel = Add<UIPanel>(), restart.panelKarartma = Add<UIPanel>(), restart.mainMenuButtonPanel = Add<UIPanel>() };
		restart.Start();
		Time.deltaTime = 2;
		restart.Update();
		// timedeath is not the death clip, so no panel moves yet.
		restart.character.animation.Play("timedeath");
		Time.deltaTime = 0.6f;
		restart.Update();
		Assert.All(panels, p => Assert.Null(p.transition));
		restart.character.animation.Play("death");
		restart.Update();
		Assert.All(panels, p => Assert.Equal("Bring In Forward", p.transition));
		// Clearing one transition and updating again checks that the panels are brought in only
		// once.
		panels[0].transition = null;
		restart.Update();
		Assert.Null(panels[0].transition);
	}
}
