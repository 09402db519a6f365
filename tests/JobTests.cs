/*
 * Plays game scenes through a static host and checks the results. The constructor resets the host
 * and registers the scenes before each test. Start writes PlayerPrefs and loads a scene by index,
 * and Play runs text commands (click, wait, key) in order. The assertions then read scene objects,
 * prefs, the loaded level, time scale and GUI draw records. Because that state is static, the
 * assembly attribute below turns off parallel test runs.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each job of the game played from its scene as the example builds it, with the example's commands.
/// </summary>
public class JobTests {

	/// <summary>
	/// xUnit creates a new instance for every test, so each test starts from Host.Reset and a fresh
	/// Scenes.Register rather than from the previous test's scene.
	/// </summary>
	public JobTests () {
		Host.Reset ();
		Scenes.Register ();
	}

	// Loads the scene with the saved prefs given as key=value.
	static void Start (int scene, params string[] prefs) {
		// Each pref is split at '=': "Score=3000" sets key Score to the string "3000". An entry
		// with no '=' throws IndexOutOfRangeException.
		foreach (string pref in prefs)
			PlayerPrefs.SetString (pref.Split ('=') [0], pref.Split ('=') [1]);
		// Prefs are written before the load, so they are already in place when the scene starts.
		Host.Load (scene);
	}

	static void Play (params string[] commands) {
		foreach (string command in commands)
			Program.Run (command);
	}

	static GameObject Find (string name) { return GameObject.Find (name); }

	static float DistanceToPlayer (string name) { return Vector3.Distance (Find (name).transform.position, Find ("Player").transform.position); }

	static int LivesLeft () { return Host.objects.FindAll (o => o.name.StartsWith ("Life") && o.activeSelf).Count; }

	[Fact]
	public void MainMenuPlayLoadsTheNextSceneHalfASecondLater () {
		Start (0);
		// After 0.4 s the menu is still scene 0. The next 0.2 s brings the total to 0.6 s, past
		// the half-second delay, and scene 1 loads.
		Play ("click Play", "wait 0.4");
		Assert.Equal (0, Application.loadedLevel);
		Play ("wait 0.2");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void GunIsBoughtWithAScoreAboveTheLimitAndThenSelected () {
		Start (1, "Score=3000");
		// Moving right to the second gun removes Gun0 and shows the Locked marker until the gun is
		// bought.
		Play ("click right");
		Assert.Equal ("Total Score = 3000", Find ("TotalScore").GetComponent<TextMesh> ().text);
		Assert.Null (Find ("Gun0"));
		Assert.NotNull (Find ("Locked"));
		Play ("click Buy");
		// The purchase is stored as the int pref Gun1 = 1. After it, Select loads scene 2.
		Assert.Equal (1, PlayerPrefs.GetInt ("Gun1"));
		Assert.Null (Find ("Locked"));
		Assert.Null (Find ("Buy"));
		Play ("click Select");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void GunStaysLockedAtAScoreOf2500AndCannotBeSelected () {
		Start (1, "Score=2500");
		// At 2500 the Buy click changes nothing, and Select leaves the scene at 1. Together with
		// the test above, this puts the price above 2500 and no higher than 3000.
		Play ("click right", "click Buy", "click Select");
		Assert.Equal (0, PlayerPrefs.GetInt ("Gun1"));
		Assert.NotNull (Find ("Locked"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void EachUnlockedLevelPictureLoadsItsOwnScene () {
		// Picture n loads scene n + 2: Level1Picture loads 3 and Level2Picture loads 4.
		Start (2, "levels=3");
		Play ("click Level1Picture");
		Assert.Equal (3, Application.loadedLevel);
		// No prefs are passed here, yet level 2 still opens. So the levels=3 written above
		// survives the reload, whereas the next test, with nothing saved, finds level 2 locked.
		Start (2);
		Play ("click Level2Picture");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelOpensTheDialogueWhichHoldsBackUntilClosed () {
		Start (2);
		Play ("click Level2Picture");
		// With no saved levels the scene stores levels = 1, so Level2Picture opens the dialogue
		// instead of a scene.
		Assert.Equal (1, PlayerPrefs.GetInt ("levels"));
		Assert.NotNull (Find ("Lock2"));
		Assert.NotNull (Find ("LockedDialogue"));
		// While the dialogue is open, Back is ignored. Only after Close does Back return to scene
		// 1.
		Play ("click Back");
		Assert.Equal (2, Application.loadedLevel);
		Play ("click Close");
		Assert.Null (Find ("LockedDialogue"));
		Play ("click Back");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelListOpensAnUnlockedLevelByName () {
		Start (5);
		// Level2 is locked, so clicking it keeps scene 5. Level1 opens scene 3, the same scene
		// Level1Picture opens.
		Play ("click Level2");
		Assert.Null (Find ("Lock1"));
		Assert.NotNull (Find ("Lock2"));
		Assert.Equal (5, Application.loadedLevel);
		Play ("click Level1");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void LevelMenuSavesItsDefaultsAndOpensOnlyUnlockedLevels () {
		Start (4);
		// Screen point (400, 240) falls inside the drawn Lock rectangle, which spans x 336–480 and
		// y 168–336. Clicking there stays on scene 4, and the menu writes its defaults LevelLock2
		// = 1 and MusicOn = "True".
		Play ("click 400 240");
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelLock2"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Assert.Contains ("texture Lock (336, 168, 144, 168)", GUI.drawn);
		Assert.Equal (4, Application.loadedLevel);
		// (100, 240) lies left of the locked rectangle and loads scene 2.
		Play ("click 100 240");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void PauseButtonStopsTheGameAndResumeStartsIt () {
		Start (3);
		Play ("click Pause");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		Assert.NotNull (Find ("PauseDialog"));
		Play ("click Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.Null (Find ("PauseDialog"));
	}

	[Fact]
	public void NinthHitEndsTheGameAndOnlyTheFailedMenuStillAnswers () {
		Start (3);
		// 25 s of enemy fire takes every life. After that the time scale is 0, Pause no longer
		// opens its dialog, and Levels both loads scene 2 and puts the time scale back to 1.
		Play ("wait 25");
		Assert.Equal (0, LivesLeft ());
		Assert.NotNull (Find ("MissionFailed"));
		Assert.Null (Find ("Spinner"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy"));
		Assert.False (Find ("Player").GetComponent<FPSInputController> ().enabled);
		Assert.Equal (0, Time.timeScale);
		Play ("click Pause");
		Assert.Null (Find ("PauseDialog"));
		Play ("click Levels");
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ShootingEnemiesFireInRangeAndEachCostsALifeEvery3Seconds () {
		Start (3);
		Play ("wait 6");
		// The Soldier closes to within 5 units before both it and the Gunner fire.
		Assert.True (DistanceToPlayer ("Soldier") <= 5);
		Assert.NotNull (Find ("SoldierSpark"));
		Assert.NotNull (Find ("GunnerSpark"));
		AudioSource sound = Find ("Gunner").GetComponent<AudioSource> ();
		Assert.True (sound.isPlaying);
		Assert.Equal ("shot", sound.clip.name);
		Assert.Equal (9, LivesLeft ());
		// Two shooters each take a life every 3 s, so each 3 s wait drops the count by 2: 9, 7, 5.
		Play ("wait 3");
		Assert.Equal (7, LivesLeft ());
		Play ("wait 3");
		Assert.Equal (5, LivesLeft ());
	}

	[Fact]
	public void ChasingEnemiesCloseOnThePlayer () {
		Start (3);
		Play ("wait 3.5");
		float runner = DistanceToPlayer ("Runner"), walker = DistanceToPlayer ("Walker");
		Play ("wait 1");
		// Over one second the Runner must close more than 2 units and the Walker more than 0.5.
		Assert.True (DistanceToPlayer ("Runner") < runner - 2);
		Assert.True (DistanceToPlayer ("Walker") < walker - 0.5f);
	}

	[Fact]
	public void EnterFiresOneBulletPerHalfSecondWhichRemovesItself () {
		Start (3);
		// Two back-to-back presses give a single bullet because shots are half a second apart. The
		// bullet flies at 100 along z and is gone within 0.4 s.
		Play ("wait 1", "key return", "key return");
		GameObject[] bullets = Host.objects.FindAll (o => o.name == "Bullet(Clone)").ToArray ();
		Assert.Single (bullets);
		Assert.Equal (100, bullets [0].rigidbody.velocity.z);
		Play ("wait 0.4");
		Assert.DoesNotContain (bullets [0], Host.objects);
	}

	[Fact]
	public void MapDotFollowsItsEnemyAlongX () {
		Start (3);
		Play ("wait 6");
		float x = Find ("Walker").transform.position.x;
		// The check against 6 keeps the test from passing on a Walker that never left x = 6.
		Assert.NotEqual (6, x);
		Assert.Equal (x, Find ("EnemyDot").transform.position.x);
	}

	[Fact]
	public void HelicopterLandsThenGivesControlAndStopsItsRotor () {
		Start (3);
		// At 2 s no Soldier exists yet. By 3.5 s the landing has spawned it, handed control to the
		// player and made the helicopter kinematic. By 6.5 s the rotor is off and the volume has
		// dropped into 0.1–0.5.
		Play ("wait 2");
		Assert.Null (Find ("Soldier"));
		Play ("wait 1.5");
		GameObject helicopter = Find ("Helicopter");
		Assert.NotNull (Find ("Soldier"));
		Assert.True (Find ("Player").GetComponent<FPSInputController> ().enabled);
		Assert.True (helicopter.rigidbody.isKinematic);
		Assert.True (Find ("Rotor").GetComponent<HelliRotor> ().enabled);
		Play ("wait 3");
		Assert.False (Find ("Rotor").GetComponent<HelliRotor> ().enabled);
		Assert.InRange (helicopter.GetComponent<AudioSource> ().volume, 0.1f, 0.5f);
	}

	[Fact]
	public void EnterSwitchesOffTheRotorsScripts () {
		Start (3);
		// A script added at run time shows that Enter switches it off too, not only HelliRotor.
		SparkStateToggle second = Find ("Rotor").AddComponent<SparkStateToggle> ();
		Play ("wait 0.1", "key return");
		Assert.False (Find ("Rotor").GetComponent<HelliRotor> ().enabled);
		Assert.False (second.enabled);
	}

	[Fact]
	public void TimerDisplayShowsTheWholeSecondsPlayed () {
		Start (3);
		// At 5.1 s the display shows 5, so the fraction is dropped.
		Play ("wait 5.1");
		Assert.Equal ("5Seconds", Find ("TimerDisplay").GetComponent<TextMesh> ().text);
		// A timer left at its default delay shows them too.
		Find ("timerForgame(Clone)").SetActive (false);
		new GameObject ("Clock").AddComponent<Timer> ();
		Play ("wait 2.1");
		Assert.Equal ("2Seconds", Find ("TimerDisplay").GetComponent<TextMesh> ().text);
	}

	[Fact]
	public void TimerLeavesPausedTimeOutAndRestartsWhenMovedPastNow () {
		Start (3);
		Play ("wait 1");
		Timer timer = Find ("timerForgame(Clone)").GetComponent<Timer> ();
		// Elapsed time is read at about 1 s, then 2 s pass while paused and 1 s after resuming.
		// Only the running second counts, so the result is before + 1 to three decimal places.
		float before = timer.GetElapsedSeconds ();
		timer.pause ();
		Play ("wait 2");
		timer.resume ();
		Play ("wait 1");
		Assert.Equal (before + 1, timer.GetElapsedSeconds (), 3);
		// Moving the start 10 s past now makes GetElapsedTime read 0.
		timer.Increment (10);
		Assert.Equal (0, timer.GetElapsedTime ());
	}

	[Fact]
	public void MissionTextTypesLetterByLetterThenHides () {
		Start (3);
		Play ("wait 1");
		string typed = Find ("Mission").GetComponent<TextMesh> ().text;
		// xUnit takes the expected prefix first, so this checks that the typed text is a prefix of
		// the full line. After 1 s it holds 5–15 letters; by 3 s it is complete, and by 5 s the
		// Mission object is gone.
		Assert.StartsWith (typed, "Rescue the Area from Enemy");
		Assert.InRange (typed.Length, 5, 15);
		Play ("wait 2");
		Assert.Equal ("Rescue the Area from Enemy", Find ("Mission").GetComponent<TextMesh> ().text);
		Play ("wait 2");
		Assert.Null (Find ("Mission"));
	}

	[Fact]
	public void NearPointMessageShowsOnlyWithin10Units () {
		Start (3);
		Play ("wait 0.1");
		// The player starts within 10 units of the point, so the message texture is drawn. At (0,
		// 1, -10) it is out of range, and the empty check relies on GUI.drawn not keeping the
		// earlier frame's entry.
		Assert.Contains ("texture message (252, 72, 312, 96)", GUI.drawn);
		Find ("Player").transform.position = new Vector3 (0, 1, -10);
		Play ("wait 0.1");
		Assert.Empty (GUI.drawn);
	}

	[Fact]
	public void HeadshotPopupRisesThenHides () {
		Start (3);
		Play ("wait 0.1");
		ScoreCalculator score = Find ("Score").GetComponent<ScoreCalculator> ();
		// The headshot is scored directly. One second later the popup is visible and rising,
		// between y 3 and 15. After 2.1 s it is hidden at local y 15.25125, checked to four
		// decimal places.
		score.ScoreCalculateHeadShot ();
		Play ("wait 1");
		Assert.True (score.HeadShotScore.activeSelf);
		Assert.InRange (score.HeadShotScore.transform.localPosition.y, 3, 15);
		Play ("wait 1.1");
		Assert.False (score.HeadShotScore.activeSelf);
		Assert.Equal (15.25125f, score.HeadShotScore.transform.localPosition.y, 4);
	}

	[Fact]
	public void EnterLogsTheListsFirstEntry () {
		Start (3);
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		// Console output is captured for the Enter press and restored before the assertion.
		Console.SetOut (log);
		Play ("wait 0.1", "key return");
		Console.SetOut (console);
		Assert.Contains ("Alex And Sam in love", log.ToString ());
	}
}
