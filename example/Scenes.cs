/*
 * Builds each scene of the game in code and registers the builders with Host in build order.
 * Host.Load clears the old scene and then runs the chosen builder, so a builder runs again on
 * every load or restart and has to make its whole scene from nothing. Each builder makes a
 * MainCamera and adds the scene's scripts to it or to other objects. Objects come from Make, which
 * puts them into the loaded scene; Solid gives clicked ones a BoxCollider, and Hidden switches
 * some off before they fill the scripts' fields.
 */
using UnityEngine;

/// <summary>
/// The game's scenes in build order, built in code as the scene files would hold them: objects named
/// as the fields they fill, colliders on what is clicked, and the scripts' inspector values. Art and
/// sounds are blank placeholders with a name.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The order fixes the numbers that Application.LoadLevel(int) and Program's start argument
	/// use: MainMenu 0, GunSelection 1, LevelSelection 2, Level1 3, LevelMenu 4, Levels 5.
	/// Inserting a scene renumbers every scene after it. The scene named Levels is built by
	/// LevelList.
	/// </summary>
	public static void Register () {
		Host.AddScene ("MainMenu", MainMenu);
		Host.AddScene ("GunSelection", GunSelection);
		Host.AddScene ("LevelSelection", LevelSelection);
		Host.AddScene ("Level1", Level1);
		Host.AddScene ("LevelMenu", LevelMenu);
		Host.AddScene ("Levels", LevelList);
	}

	/// <summary>
	/// The parent is set before the position, so x, y, z are world coordinates: the parent setter
	/// keeps the world position, and the position setter then stores it relative to the parent. For
	/// example, Spawner made at (0, 1, 1) under Player at (0, 1, 0) gets localPosition (0, 0, 1).
	/// </summary>
	static GameObject Make (string name, float x, float y, float z, Transform parent = null) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	static GameObject Solid (string name, float x, float y, float z, Transform parent = null) {
		GameObject go = Make (name, x, y, z, parent);
		go.AddComponent<BoxCollider> ();
		return go;
	}

	/// <summary>
	/// Only the object's own flag is cleared, and it stays in Host.objects. Find, the frame's
	/// messages and Program's look skip it and everything beneath it until it is set active again,
	/// and its scripts get no Awake before then.
	/// </summary>
	static GameObject Hidden (GameObject go) {
		go.SetActive (false);
		return go;
	}

	/// <summary>
	/// Unity's Camera.main looks up this tag, and Program's click NAME turns a position into a
	/// screen point through Camera.main.
	/// </summary>
	static GameObject MainCamera (float x, float y, float z) {
		GameObject cam = Make ("Main Camera", x, y, z);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		cam.AddComponent<AudioSource> ();
		return cam;
	}

	/// <summary>
	/// A placeholder holds nothing but its name, which is what GUI records when it is drawn and so
	/// what look prints.
	/// </summary>
	static Texture Art (string name) { return new Texture { name = name }; }
	static AudioClip Sound (string name) { return new AudioClip { name = name }; }

	static void MainMenu () {
		MainMenuButtonScript menu = MainCamera (0, 0, 0).AddComponent<MainMenuButtonScript> ();
		menu.buttonClick = Sound ("click");
		menu.playButton = Solid ("Play", 0, 2, 5);
		menu.moreButton = Solid ("More", 0, 0, 5);
		menu.exitButton = Solid ("Exit", 0, -2, 5);
	}

	static void GunSelection () {
		GunSelection guns = MainCamera (0, 0, 0).AddComponent<GunSelection> ();
		guns.buttonClick = Sound ("click");
		GameObject score = Make ("TotalScore", 0, 4, 5);
		guns.txTotalSocre = score.AddComponent<TextMesh> ();
		score.AddComponent<GunSelectionText> ();
		guns.Guns = new GameObject[] { Make ("Gun0", 0, 1, 5), Make ("Gun1", 0, 1, 5) };
		guns.Locked = Make ("Locked", 0, 1, 4);
		guns.left = Solid ("left", -6, 1, 5);
		guns.right = Solid ("right", 6, 1, 5);
		guns.Select = Solid ("Select", -3, -3, 5);
		guns.buyButton = Solid ("Buy", 0, -3, 5);
		guns.backButton = Solid ("Back", 3, -3, 5);
	}

	/// <summary>
	/// Pictures and locks sit at x = i * 5 - 5, that is -5, 0 and 5, each lock one unit nearer the
	/// camera than its picture and hidden at first.
	/// </summary>
	static void LevelSelection () {
		LevelSelectionSceneScript levels = MainCamera (0, 0, 0).AddComponent<LevelSelectionSceneScript> ();
		levels.sound_touch = Sound ("touch");
		levels.LevelPictures = new GameObject[3];
		levels.Locks = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			levels.LevelPictures [i] = Solid ("Level" + (i + 1) + "Picture", i * 5 - 5, 1, 5);
			levels.Locks [i] = Hidden (Make ("Lock" + (i + 1), i * 5 - 5, 1, 4));
		}
		levels.levelLockedDialogue = Make ("LockedDialogue", 0, -1, 3);
		// Close is hidden itself as well as through its parent, so activating LockedDialogue alone
		// still leaves Close inactive.
		Hidden (Solid ("Close", 0, -2, 3, levels.levelLockedDialogue.transform));
		Hidden (levels.levelLockedDialogue);
		levels.Backbutton = Solid ("Back", 0, -4, 5);
		levels.loading = Hidden (Make ("Loading", 0, 0, 2));
	}

	static void LevelMenu () {
		PlayButton1 menu = MainCamera (0, 0, 0).AddComponent<PlayButton1> ();
		menu.BG = Art ("BG");
		menu.blackBars = Art ("blackBars");
		menu.menubackground = Art ("menubackground");
		menu.blackBars1 = Art ("blackBars1");
		menu.Bars = Art ("Bars");
		menu.LockTex = Art ("Lock");
		menu.buttonClick = Sound ("click");
		// Each of the nine slots gets its own GUIStyle, so customStyles[0] to [8] are never null.
		menu.mySkin = new GUISkin { name = "skin", customStyles = new GUIStyle[9] };
		for (int i = 0; i < 9; i++)
			menu.mySkin.customStyles [i] = new GUIStyle ();
	}

	static void LevelList () {
		Levels list = MainCamera (0, 0, 0).AddComponent<Levels> ();
		list.buttonsound = Sound ("click");
		list.levels = new GameObject[3];
		list.locked = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			list.levels [i] = Solid ("Level" + (i + 1), i * 5 - 5, 1, 5);
			// Unlike LevelSelection, the level colliders start disabled and the locks start
			// visible.
			list.levels [i].GetComponent<BoxCollider> ().enabled = false;
			list.locked [i] = Make ("Lock" + (i + 1), i * 5 - 5, 1, 4);
		}
		list.loading = Hidden (Make ("Loading", 0, 0, 2));
		list.buttonBack = Solid ("Back", 0, -3, 5);
	}

	/// <summary>
	/// The helicopter lands by the player in about 3 s; the enemies it brings are in range 2 s later.
	/// </summary>
	static void Level1 () {
		GameObject cam = MainCamera (0, 1, 0);
		GameObject ground = Make ("Ground", 0, -0.5f, 0);
		ground.tag = "scene";
		ground.AddComponent<BoxCollider> ().size = new Vector3 (200, 1, 200);

		GameObject player = Make ("Player", 0, 1, 0);
		player.tag = "Player";
		player.AddComponent<AudioSource> ();
		player.AddComponent<FPSInputController> ().enabled = false;
		PlayerHealthScript health = player.AddComponent<PlayerHealthScript> ();
		health.Cam = cam.camera;
		health.buttonClick = Sound ("click");
		health.playerhealth = new Transform[9];
		for (int i = 0; i < 9; i++)
			health.playerhealth [i] = Make ("Life" + (i + 1), i * 0.6f - 8, 5.5f, 2).transform;
		health.dia_missionFailed = Hidden (Make ("MissionFailed", 0, 2, 3));
		health.button_level = Hidden (Solid ("Levels", -4, -1, 2));
		health.button_rest = Hidden (Solid ("Retry", 0, -1, 2));
		health.button_main = Hidden (Solid ("Menu", 4, -1, 2));
		health.spnr = Make ("Spinner", 7, -3, 2);
		EnemybulletShooter shooter = player.AddComponent<EnemybulletShooter> ();
		shooter.spawner = Make ("Spawner", 0, 1, 1, player.transform).transform;
		GameObject bullet = Make ("Bullet", 0, 0, 0);
		bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<destroy> ();
		// Prefab takes Bullet out of Host.objects after its components are added, so it gets no
		// frame messages and no Find sees it.
		Host.Prefab (bullet);
		shooter.bullet = bullet.transform;

		GamePlayButtons buttons = cam.AddComponent<GamePlayButtons> ();
		buttons.buttonClick = Sound ("click");
		buttons.pauseButton = Solid ("Pause", 7.5f, 5, 2);
		buttons.dia_pause = Hidden (Make ("PauseDialog", 0, 2, 3));
		buttons.button_res = Hidden (Solid ("Resume", -4, -1, 2));
		buttons.button_rest = Hidden (Solid ("Restart", 0, -1, 2));
		buttons.button_main = Hidden (Solid ("MainMenu", 4, -1, 2));

		GameObject enemies = Make ("Enemies", 0, 0, 0);
		Transform soldier = Enemy ("Soldier", -2, 6.5f, enemies.transform);
		StillEnemy still = soldier.gameObject.AddComponent<StillEnemy> ();
		still.Myself = soldier;
		still.farDist = 5;
		still.animationPlay = "Walk";
		still.enemyshootingSound = Sound ("shot");
		// GetChild(0) reaches the spark because Enemy adds it as the enemy's only child.
		still.fireSpark = soldier.GetChild (0);
		Transform gunner = Enemy ("Gunner", 2, 6.5f, enemies.transform);
		Enemy2 shooting = gunner.gameObject.AddComponent<Enemy2> ();
		shooting.Myself = gunner;
		shooting.farDist = 5;
		shooting.animationPlay = "Walk";
		shooting.enemyshootingSound = Sound ("shot");
		shooting.fireSpark = gunner.GetChild (0);
		Enemy ("Runner", -6, 6, enemies.transform).gameObject.AddComponent<EnemyMovement> ();
		Transform walker = Enemy ("Walker", 6, 10, enemies.transform);
		EnemyMovement2 walking = walker.gameObject.AddComponent<EnemyMovement2> ();
		walking.minRange = 2;
		walking.maxRange = 15;
		Make ("EnemyDot", 6, -3.5f, 2).AddComponent<EnemyDot> ().enemyDot = walker;

		GameObject helicopter = Solid ("Helicopter", 4, 10, 12);
		helicopter.AddComponent<Rigidbody> ();
		HelliTarget arrival = helicopter.AddComponent<HelliTarget> ();
		arrival.target = Make ("LandingPoint", 4, 0.55f, 12).transform;
		// Hiding the Enemies group keeps all four enemies and their scripts inactive, with no
		// Awake or Update, until the group is activated.
		arrival.enmeies = Hidden (enemies).transform;
		arrival.speed = 3;
		arrival.hellisound = helicopter.AddComponent<AudioSource> ();
		arrival.hellisound.Play ();
		arrival.hellicopter = helicopter.transform;
		HelliFollow follow = helicopter.AddComponent<HelliFollow> ();
		follow.target = player.transform;
		// Rotor is made at world (4, 10.6, 12) under the helicopter at (4, 10, 12), so its local
		// offset is (0, 0.6, 0), which it keeps as the helicopter moves.
		GameObject rotor = Make ("Rotor", 4, 10.6f, 12, helicopter.transform);
		rotor.AddComponent<HelliRotor> ().rotationsPerMinute = 300;
		rotor.AddComponent<HelliEffect> ();
		follow.target2 = rotor.transform;
		Solid ("LandingPad", 4, 0.05f, 12).GetComponent<BoxCollider> ().size = new Vector3 (3, 0.1f, 3);

		Make ("Game", 0, 0, 0).AddComponent<GamePlayScript> ();
		Make ("TimerDisplay", -7, 4.5f, 2).AddComponent<TextMesh> ();
		GameObject mission = Make ("Mission", 0, 3.5f, 2);
		mission.AddComponent<AudioSource> ();
		MessageText message = mission.AddComponent<MessageText> ();
		message.TM = mission.AddComponent<TextMesh> ();
		message.typeWriterSound = Sound ("type");
		messageprint near = Make ("NearMessage", 0, 0, 0).AddComponent<messageprint> ();
		near.message = Art ("message");
		near.cubepoint = Make ("MessagePoint", 0, 0, 5).transform;
		near.Player = player.transform;
		ScoreCalculator score = Make ("Score", 0, 0, 0).AddComponent<ScoreCalculator> ();
		// HeadShot is a hidden child of the camera, made at world (0, 3, 2) and so at local (0, 2,
		// 2) from the camera at (0, 1, 0).
		score.HeadShotScore = Hidden (Make ("HeadShot", 0, 3, 2, cam.transform));
		score.HeadShotScore.AddComponent<TextMesh> ().text = "+300";
		Make ("List", 0, 0, 0).AddComponent<NewBehaviourScript1> ();
	}

	/// <summary>
	/// An enemy tagged "Enemy" on the ground, with what it plays and an inactive spark as its child.
	/// </summary>
	static Transform Enemy (string name, float x, float z, Transform group) {
		GameObject enemy = Make (name, x, 0, z, group);
		enemy.tag = "Enemy";
		enemy.AddComponent<Animation> ();
		enemy.AddComponent<AudioSource> ();
		Hidden (Make (name + "Spark", x, 1, z - 0.5f, enemy.transform)).AddComponent<SparkStateToggle> ();
		return enemy.transform;
	}
}
