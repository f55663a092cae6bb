/*
 * Each test gets a new GameTests instance. The constructor sends Console output to a StringWriter
 * so printed engine and ad lines can be asserted, sets timeScale back to 1, and loads the menu
 * through Host.Start. Tests drive the game with the host's lines via Play and read state by name
 * via Get, which finds inactive objects too. Static state, such as PlayerPrefs, MainMenu flags,
 * Screen size and Time.timeScale, carries over between tests, so tests that change it set it or
 * restore it themselves. Many waits come in pairs on either side of a script's delay: one check
 * just before it, one just after.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, each played through the example host's scenes and
/// lines, then the rules that they rest on.
/// </summary>
public class GameTests {

	readonly StringWriter log = new StringWriter();

	public GameTests() {
		// Console.SetOut is process-wide; the log holds only output from this point on.
		Console.SetOut(log);
		Time.timeScale = 1;
		// Runs the two frames of loading scene 0, so every test starts on the menu.
		Host.Start();
	}

	string Log { get { return log.ToString(); } }

	static void Play(params string[] lines) {
		foreach (string line in lines)
			Host.Do(line);
	}

	static GameObject Get(string name) {
		return Resources.FindObjectsOfTypeAll<GameObject>().FirstOrDefault(g => g.name == name);
	}

	static T Get<T>(string name) where T : Component {
		return Get(name).GetComponent<T>();
	}

	static bool Active(string name) {
		return Get(name).activeInHierarchy;
	}

	/// <summary>
	/// The 5.1 s after the click are enough for the countdown to end and the timer to start, as
	/// LevelTimer's 99/100 reading relies on.
	/// </summary>
	static void StartMission(int scene) {
		Play("load " + scene, "wait 3", "click StartButton", "wait 5.1");
	}

	[Fact]
	public void OpeningTheMenu() {
		// With IsBack cleared and the log emptied, only this load's ad calls are checked;
		// returning after play must show the game-end ad.
		MainMenu.IsBack = false;
		log.GetStringBuilder().Clear();
		Play("load 0");
		Assert.Contains("initBanner banner", Log);
		Assert.Contains("showBanner", Log);
		Assert.Contains("loadAd interstitial-game-end", Log);
		Assert.Contains("loadAd interstitial-exit", Log);
		Assert.DoesNotContain("showAd", Log);
		Play("click play", "load 0");
		Assert.Contains("showAd interstitial-game-end", Log);
	}

	[Fact]
	public void Play_LoadsSceneOne() {
		Play("click play");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreApps_OpensTheStorePageAndFlashesGray() {
		Play("click moreapps");
		Assert.Contains("OpenURL " + AGameUtils.moreAppsUrl, Log);
		// Gray at once, then white again within 0.2 s.
		Assert.Equal(Color.gray, Get<SpriteRenderer>("moreapps").color);
		Play("wait 0.2");
		Assert.Equal(Color.white, Get<SpriteRenderer>("moreapps").color);
	}

	[Fact]
	public void Feedback_OpensTheMail() {
		Play("click feedback");
		Assert.Contains("OpenURL " + AGameUtils.feedbackUrl, Log);
		Assert.Equal(Color.gray, Get<SpriteRenderer>("feedback").color);
	}

	[Fact]
	public void Exit_OpensTheDialog_NoClosesIt_YesQuits() {
		string[] items = { "play", "moreapps", "feedback", "exit" };
		Play("click exit");
		Assert.True(Active("dialogexit"));
		// None of the menu items may be active while the dialog is open.
		Assert.DoesNotContain(items, Active);
		Play("click no");
		Assert.False(Active("dialogexit"));
		Assert.All(items, item => Assert.True(Active(item)));
		Play("click exit", "click yes");
		Assert.Contains("Application.Quit", Log);
	}

	[Fact]
	public void Escape_FirstPressOnlyShowsTheAd_LaterPressesOpenTheDialog() {
		// Clearing the flag makes the first Escape take the ad branch instead of opening the
		// dialog.
		MainMenu.ads = false;
		Play("escape");
		Assert.Contains("showAd interstitial-exit", Log);
		Assert.False(Active("dialogexit"));
		Play("escape");
		Assert.True(Active("dialogexit"));
		Assert.False(Active("play"));
	}

	[Fact]
	public void PlayButton_LoadsTheNextScene() {
		// The send line calls Btn_Play directly, with no click or collider involved.
		Play("load 1", "send PlayButton Btn_Play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MissionStart_CountsDownThenStartsTheTimer() {
		// The mission dialog is still hidden at 2.4 s; StartButton is clicked after 2.6 s.
		Play("load 3", "wait 2.4");
		Assert.Contains("hideBanner", Log);
		Assert.False(Active("MissionDialog"));
		Play("wait 0.2", "click StartButton", "wait 0.5");
		Assert.False(Active("MissionDialog"));
		Assert.True(Active("PauseButton") && Active("TimeBar") && Get<BoxCollider>("PauseButton").enabled);
		// One counter per second, Count3 down to Count0, and exactly one shown at a time.
		for (int i = 3; i >= 0; i--) {
			Play("wait 1");
			Assert.Equal(new[] { i }, Enumerable.Range(0, 4).Where(c => Active("Count" + c)));
		}
		// During Count0 the timer is still off; one second later it runs and the canvas and
		// controls show.
		Assert.False(Get<TimeController>("Main Camera").enabled || Active("Canvas"));
		Play("wait 1");
		Assert.False(Active("Count0"));
		Assert.True(Get<TimeController>("Main Camera").enabled && Active("Canvas") && Active("GameControls"));
	}

	[Fact]
	public void LevelTimer_CountsDownAndTimesUpOnce() {
		StartMission(3);
		// Level 3 has 100 seconds and shows 99 after the first one; level 6 has 180.
		Assert.Equal("99/100", Get<TextMesh>("TimeText").text);
		log.GetStringBuilder().Clear();
		// No dialog at 99.8 s; after 1.2 s more, the dialog is open and exactly one game-end ad
		// line has been printed.
		Play("wait 99.8");
		Assert.False(Active("DialogTimesUp"));
		Play("wait 0.2", "wait 1");
		Assert.True(Active("DialogTimesUp"));
		Assert.Single(Log.Split('\n'), line => line.Contains("showAd interstitial-game-end"));
		StartMission(6);
		Assert.Equal("179/180", Get<TextMesh>("TimeText").text);
	}

	[Fact]
	public void Pause_StopsTheCountdown() {
		StartMission(3);
		log.GetStringBuilder().Clear();
		Play("click PauseButton");
		string left = Get<TextMesh>("TimeText").text;
		Assert.Contains("showBanner", Log);
		Assert.True(Active("DialogPaused"));
		Assert.False(Active("PauseButton") || Active("Canvas"));
		// Each frame then adds deltaTime of 0, so waits never come due and the time text stays the
		// same.
		Assert.Equal(0, Time.timeScale);
		Play("wait 3");
		Assert.Equal(left, Get<TextMesh>("TimeText").text);
	}

	[Fact]
	public void VehicleShown_WithItsControls_ThenTimeScaleBackToOne() {
		PlayerPrefs.SetInt("SelectedHorse", 1);
		Time.timeScale = 0.5f;
		Play("load 3");
		// Reset right after the load, so later tests see vehicle 0.
		PlayerPrefs.SetInt("SelectedHorse", 0);
		Assert.True(Active("Vehicle1") && Get("Controls1").activeSelf);
		Assert.False(Active("Vehicle0") || Get("Controls0").activeSelf);
		Play("wait 3.9");
		// Still 0.5 after 3.9 s of frames and back to 1 within 0.2 s more.
		Assert.Equal(0.5f, Time.timeScale);
		Play("wait 0.2");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Checkpoints_ScoreInOrder() {
		PlayerPrefs.SetInt("Cash", 70);
		// The host refuses "enter 1" because checkpoint 1's collider is off, and Cash reads 0;
		// entering 0 then scores 50 and passes the collider and arrow on to 1.
		Play("load 3", "enter 1");
		Assert.Equal(0, PlayerPrefs.GetInt("Cash"));
		Assert.True(Active("1"));
		Play("enter 0");
		Assert.Equal(50, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("popUP", Get<Animation>("PopUp").playing);
		Assert.False(Active("0") || Active("Arrow0"));
		Assert.True(Get<BoxCollider>("1").enabled && Active("Arrow1"));
	}

	[Theory]
	[InlineData(3, 250)]
	[InlineData(4, 350)]
	[InlineData(5, 450)]
	[InlineData(6, 500)]
	[InlineData(7, 600)]
	public void LastCheckpoint_EndsTheLevelWithItsTotal(int scene, int total) {
		int count = Scenes.checkpoints[scene - 3];
		Play("load " + scene);
		// Enters every checkpoint in order; the totals run from 250 for scene 3 to 600 for scene
		// 7.
		for (int i = 0; i < count; i++)
			Play("enter " + i);
		GameObject last = Get((count - 1).ToString());
		Assert.True(Get<ParticleRenderer>("Fireworks").enabled && Get<Rigidbody>("Vehicle0").isKinematic);
		Assert.False(last.GetComponent<MeshRenderer>().enabled || last.transform.GetChild(0).gameObject.activeSelf);
		// The success dialog opens between 1.4 and 1.6 s after the last checkpoint.
		Play("wait 1.4");
		Assert.False(Active("DialogSuccess"));
		Play("wait 0.2");
		Assert.True(Active("DialogSuccess"));
		Assert.Equal("Total Points Earned = " + total, Get<TextMesh>("Score").text);
	}

	[Fact]
	public void RockFall_Once() {
		Play("load 7");
		Vector3 rest = Get("Main Camera").transform.position;
		Play("enter RockWall");
		Assert.NotEqual(rest, Get("Main Camera").transform.position);
		Assert.True(Active("Rocks"));
		// One second later the shake has ended with the camera back at rest, and the second entry
		// adds no second RockFall.
		Play("wait 1", "enter RockWall");
		Assert.Equal(rest, Get("Main Camera").transform.position);
		Assert.Equal(new[] { "RockFall" }, Get<AudioSource>("Vehicle0").played.Select(clip => clip.name));
	}

	[Fact]
	public void Bumps_CostHealth_AndTheTwentiethWrecks() {
		Play("load 3", "bump Wall");
		// Each bump costs 0.05 of health, so 19 bumps leave 0.05 and the twentieth empties the
		// bar.
		Assert.Equal(0.95f, Get<Image>("HealthBar").fillAmount);
		for (int i = 1; i < 19; i++)
			Play("bump Wall");
		Assert.False(Get<Rigidbody>("Vehicle0").isKinematic || Active("Fire"));
		Play("bump Wall");
		Assert.True(Get<Rigidbody>("Vehicle0").isKinematic && Active("Fire"));
		Assert.False(Get<AudioSource>("Vehicle0").enabled);
		// The failed dialog opens between 1.9 and 2.1 s after the bump that follows the wreck.
		Play("wait 1", "bump Wall", "wait 0.9");
		Assert.False(Active("DialogFailed"));
		Play("wait 0.2");
		Assert.True(Active("DialogFailed"));
		// A hit after the wreck starts no second GameFinish to open the dialog again.
		Get("DialogFailed").SetActive(false);
		Play("wait 1");
		Assert.False(Active("DialogFailed"));
	}

	[Fact]
	public void Civilian_DiesAndStops_ThenTheLevelFails() {
		// Waiting 0.5 s lets hoMove start walking, so the later unchanged position shows the death
		// stopped it.
		Play("load 3", "wait 0.5", "bump Civilian");
		Vector3 stopped = Get("Civilian").transform.position;
		Assert.Equal("Death", Get<Animation>("Civilian").playing);
		Play("wait 1.9");
		Assert.Equal(stopped, Get("Civilian").transform.position);
		Assert.False(Active("DialogFailed"));
		Play("wait 0.2");
		Assert.True(Active("DialogFailed"));
	}

	[Fact]
	public void Water_WarnsAndDrainsHealth() {
		Play("load 3", "enter Daylight Water");
		Assert.True(Active("Warning"));
		Play("stay Daylight Water", "stay Daylight Water");
		// Two stays drain 0.0006 each: 1 - 2 × 0.0006 = 0.9988, compared to 5 decimal places.
		Assert.Equal(0.9988, Get<Image>("HealthBar").fillAmount, 5);
		// The clip plays once, not again each step while it still sounds.
		Assert.Single(Get<AudioSource>("Vehicle0").played);
		Play("leave Daylight Water");
		Assert.False(Active("Warning"));
	}

	[Fact]
	public void RefreshButton_LiftsTheVehicle() {
		Play("load 3");
		float y = Get("Vehicle0").transform.position.y;
		Play("send Vehicle0 OnRefreshBtn");
		// The refresh lifts the vehicle by exactly 3 on y.
		Assert.Equal(y + 3, Get("Vehicle0").transform.position.y);
	}

	[Fact]
	public void LevelSign_ShowsTheLevel_DellRemovesIt() {
		Play("load 5");
		// Scene 5's sign shows the sprite named "4".
		Assert.Equal("4", Get<SpriteRenderer>("LevelSign").sprite.name);
		Play("send LevelSign Dell", "wait 0.9");
		Assert.NotNull(Get("LevelSign"));
		Play("wait 0.2");
		// Dell removes the sign after between 0.9 and 1.1 s; Remove takes it out of the engine's
		// objects, so Get finds nothing.
		Assert.Null(Get("LevelSign"));
	}

	[Fact]
	public void BlinkingLight() {
		// The light is on at 0.1 s, off at 0.3 s and on again at 0.8 s.
		Play("load 3", "wait 0.1");
		Assert.True(Get<MeshRenderer>("Light").enabled);
		Play("wait 0.2");
		Assert.False(Get<MeshRenderer>("Light").enabled);
		Play("wait 0.5");
		Assert.True(Get<MeshRenderer>("Light").enabled);
	}

	[Fact]
	public void Pointer_FacesItsTarget() {
		Play("load 3");
		Get("Target").transform.position = Get("Pointer").transform.position + new Vector3(0, 4, 0);
		Play("wait 0");
		// The target sits 4 units straight up, so LookAt normalizes (0, 4, 0) to (0, 1, 0).
		Assert.Equal(new Vector3(0, 1, 0), Get("Pointer").transform.forward);
	}

	[Fact]
	public void ScreenLayout() {
		Screen.width = 1920;
		Screen.height = 960;
		// At 1920 × 960, the expected results for getX(400), percX(400), getY(240) and percY(240)
		// are half of each side: 960 and 480.
		Assert.Equal(new[] { 960f, 960f, 480f, 480f }, new[] { Utils.getX(400), Utils.percX(400), Utils.getY(240), Utils.percY(240) });
		Screen.width = 800;
		Screen.height = 480;
		// The key counts as down only until the next frame ends, as the second check shows.
		Engine.Press(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
		Play("wait 0");
		Assert.False(new Utils().isBackKeyPressed());
	}
}
