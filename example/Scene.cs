// The host's part that Unity would play: the game's scene, built in code the way the Unity scene holds it.
// Art is blank placeholders; the ad banner and interstitial are plain placeholder objects.
using UnityEngine;

public class Scene
{
	public GameObject dungeonMaster;
	public GameObject red;
	public GameObject blue;

	public Scene()
	{
		// Reset empties the engine's static object and collider lists and rewinds time and input.
		// It has to run before the first Make: each collider adds itself to that list when it is
		// built, so anything made earlier would be dropped from raycasts and triggers.
		Engine.Reset();
		// Tagged MainCamera because Camera.main finds the camera by that tag, and each engine
		// frame casts the hover ray through Camera.main. With size 5 on a 1280×720 screen the view
		// spans x −8.89 to 8.89 (5 × 1280 / 720) and y −3.93 to 6.07 around (0, 1.07).
		GameObject camera = Make("Main Camera", "MainCamera", 0f, 1.07f, -10f);
		camera.AddComponent<Camera>().orthographicSize = 5f;

		// Menu
		GameObject backgroundTitle = Sprite(Make("backgroundTitle", "Untagged", 0f, 1.07f, 1f), 1f);
		// Alpha 0 here, against 1 for backgroundTitle: Sprite writes the alpha into both the
		// renderer colour and the material colour, so the logo starts fully transparent.
		GameObject mainLogoTitle = Sprite(Make("mainLogoTitle", "Untagged", 0f, 3.6f, -2f), 0f);
		mainLogoTitle.AddComponent<logoShakeScript>();
		// The two buttons sit almost mirrored at x −6.01 and 5.97 and share y −3 and z −2 from
		// MenuButton.
		GameObject singlePlay = MenuButton("singlePlay", -6.01f);
		GameObject onlinePlay = MenuButton("onlinePlay", 5.97f);
		GameObject playerSelectTitle = Sprite(Make("playerSelectTitle", "Untagged", 0f, 5f, -2f), 1f);
		Box(Make("helpButton", "helpButton", -8f, 5.5f, -2f), 1f, 1f);
		muteButtonPrint mute = Box(Make("muteButton", "muteButton", -6.8f, 5.5f, -2f), 1f, 1f).AddComponent<muteButtonPrint>();
		mute.one = 0.12f;
		mute.two = 0.02f;
		mute.three = 0.02f;
		Box(Make("pauseButton", "pauseButton", 8f, 5.5f, -2f), 1f, 1f);

		// dungeonMaster is made bare here because the menus below take a reference to it. Its own
		// components come only from 91 on, after both players exist, since controlScript is handed
		// red and blue.
		dungeonMaster = Make("dungeonMaster", "Untagged", 0f, 0f, 0f);
		// The hover ray starts at z −10 and moves along +z, and the nearest box wins, so a lower z
		// puts a box in front for the mouse. This menu's children are placed relative to it at z
		// −5.
		GameObject helpMenu = Make("helpMenu", "Untagged", 0f, 1.07f, -5f);
		helpMenu.AddComponent<helpMenuScript>().dungeonMaster = dungeonMaster;
		// The 18×10 panel spans x −9 to 9 and y −3.93 to 6.07, which is the whole view. While the
		// menu is in the scene it sits in front of the z −2 buttons and takes their hover.
		Box(Make("panel", "background", 0f, 0f, 0f, helpMenu), 18f, 10f);
		// World (7, 5.07, −6) under the unscaled menu. Its box spans z −6.5 to −5.5 and the
		// panel's spans −5.5 to −4.5, so the ray from z −10 meets the close button first, at 3.5
		// against 4.5.
		Box(Make("closeButton", "closeButton", 7f, 4f, -1f, helpMenu), 1f, 1f);
		helpMenu.SetActive(false);
		GameObject difficultyMenu = Make("difficultyMenu", "Untagged", 0f, 1.07f, -5f);
		aiSelectionMenuScript aiSelection = difficultyMenu.AddComponent<aiSelectionMenuScript>();
		aiSelection.dungeonMaster = dungeonMaster;
		aiSelection.three = 0.03f;
		Box(Make("panel", "background", 0f, 0f, 0f, difficultyMenu), 18f, 10f);
		// The three buttons are 3 wide at x −4, 0 and 4, so their boxes cover −5.5 to −2.5, −1.5
		// to 1.5 and 2.5 to 5.5, with 1-unit gaps between them.
		aiSelection.button1 = Box(Make("easy", "easy", -4f, -1f, -1f, difficultyMenu), 3f, 1.5f);
		aiSelection.button2 = Box(Make("medium", "medium", 0f, -1f, -1f, difficultyMenu), 3f, 1.5f);
		aiSelection.button3 = Box(Make("hard", "hard", 4f, -1f, -1f, difficultyMenu), 3f, 1.5f);
		difficultyMenu.SetActive(false);
		// The pause and game-end screens are built hidden. They reach the game only through
		// controlScript's fields, assigned at 99–105.
		GameObject backgroundPausedTitle = Hidden(Sprite(Make("backgroundPausedTitle", "Untagged", 0f, 1.07f, -3f), 0f));
		// The helpers nest inside out: Make, then Sprite, then Box, then Hidden. Each returns the
		// same object, so the chain yields one object. This button's box spans x −4.5 to −1.5 and
		// resumeTitle's spans 1.5 to 4.5, so the two never overlap.
		GameObject mainMenuTitle = Hidden(Box(Sprite(Make("mainMenuTitle", "mainMenu", -3f, 0f, -4f), 0f), 3f, 1.5f));
		GameObject resumeTitle = Hidden(Box(Sprite(Make("resumeTitle", "resume", 3f, 0f, -4f), 0f), 3f, 1.5f));
		GameObject backgroundWinTitle = Hidden(Sprite(Make("backgroundWinTitle", "Untagged", 0f, 1.07f, -3f), 0f));
		GameObject mainMenuGameEndTitle = Hidden(Box(Sprite(Make("mainMenuGameEndTitle", "mainMenu", 0f, -2f, -4f), 1f), 3f, 1.5f));
		// Bare objects with no renderer and no collider.
		GameObject showBanner = Hidden(Make("showBanner", "Untagged", 0f, -3.5f, -6f));
		GameObject showInterstitial = Hidden(Make("showInterstitial", "Untagged", 0f, 1.07f, -8f));
		GameObject tutorial = Hidden(Sprite(Make("tutorial", "Untagged", 0f, 1.07f, -3f), 1f));

		// Game pieces
		GameObject burst = Prefab(Sprite(Make("burst", "Untagged", 0f, 0f, 0f), 1f));
		burst.AddComponent<stretchingScript>();
		GameObject burstGold = Prefab(Sprite(Make("burstGold", "Untagged", 0f, 0f, 0f), 1f));
		burstGold.AddComponent<stretchingScript>();
		// The only burst given a collider and a tag.
		GameObject burstBlack = Prefab(Box(Sprite(Make("burstBlack", "blackEssence1", 0f, 0f, 0f), 1f), 1f, 1f));
		burstBlack.AddComponent<stretchingScript>();
		GameObject difficultyTexture = Prefab(Sprite(Make("difficultyTexture", "Untagged", 0f, 0f, 0f), 1f));
		difficultyTextScript difficultyText = difficultyTexture.AddComponent<difficultyTextScript>();
		// Three materials and three strings, one pair per difficulty button at 43–45, in the same
		// easy, medium, hard order.
		difficultyText.material = new Material[] { new Material(), new Material(), new Material() };
		difficultyText.difficultyText = new string[] { "Easy", "Medium", "Hard" };
		GameObject redWin = Banner("redWin");
		GameObject blueWin = Banner("blueWin");
		GameObject controller = Make("controller", "Untagged", -6f, -2f, -3f);
		GameObject controllerBase = Sprite(Make("base", "Untagged", 0f, 0f, 0f, controller), 1f);
		// The knob is a grandchild of controller at local z −0.5, so it lands at world z −3.5, in
		// front of the base. The whole controller is hidden once built.
		GameObject knob = Box(Sprite(Make("knob", "playerMove2", 0f, 0f, -0.5f, controllerBase), 1f), 1f, 1f);
		knob.AddComponent<distanceScript>();
		controller.SetActive(false);

		// Eight textures, each used by one scoring crystal. Traced through the calls below: 0 goes
		// to 100, 1 to −50, 2 to 200, 3 to −150, 4 to 400, 5 to −500, 6 to 700 and 7 to 1000.
		GameObject[] scoreTextures = new GameObject[8];
		for (int i = 0; i < scoreTextures.Length; i++)
		{
			scoreTextures[i] = Prefab(Sprite(Make("scoresTextures_" + i, "Untagged", 0f, 0f, 0f), 1f));
			scoreTextureScript popup = scoreTextures[i].AddComponent<scoreTextureScript>();
			popup.speed = 1f;
			popup.fadeSpeed = 1f;
		}
		// The negative crystals are built in reverse so each can be handed the next as its spawn:
		// spawn_50 gets spawn_150, and spawn_150 gets spawn_500.
		GameObject spawn_500 = Crystal("spawn_500", -500f, scoreTextures[5], null);
		GameObject spawn_150 = Crystal("spawn_150", -150f, scoreTextures[3], spawn_500);
		GameObject spawn_50 = Crystal("spawn_50", -50f, scoreTextures[1], spawn_150);
		// spawn_500 is built with a null spawn and only now pointed at itself, since the object
		// has to exist before it can be referenced.
		spawn_500.GetComponent<repulsionScript>().spawn = spawn_500;

		// Both players share one controller, one knob, both win banners and the three bursts.
		// Their HUD places 0.1 and 0.6 give power textures at 0.1, 0.2 and 0.3 for red, and 0.6,
		// 0.7 and 0.8 for blue.
		red = Player("red", -4f, 0.1f, dungeonMaster, controller, knob.transform, redWin, blueWin, burst, burstGold, burstBlack, difficultyTexture);
		blue = Player("blue", 4f, 0.6f, dungeonMaster, controller, knob.transform, redWin, blueWin, burst, burstGold, burstBlack, difficultyTexture);

		controlScript control = dungeonMaster.AddComponent<controlScript>();
		control.red = red;
		control.blue = blue;
		control.playerSelectTitle = playerSelectTitle;
		control.mainLogoTitle = mainLogoTitle;
		control.backgroundTitle = backgroundTitle;
		control.buttonOneTitle = singlePlay;
		control.buttonTwoTitle = onlinePlay;
		control.mainMenuTitle = mainMenuTitle;
		control.resumeTitle = resumeTitle;
		control.backgroundPausedTitle = backgroundPausedTitle;
		control.backgroundWinTitle = backgroundWinTitle;
		control.mainMenuGameEndTitle = mainMenuGameEndTitle;
		control.showBanner = showBanner;
		control.showInterstitial = showInterstitial;
		control.helpMenu = helpMenu;
		control.difficultyMenu = difficultyMenu;
		control.mainCamera = camera.GetComponent<Camera>();
		control.one = 0.45f;
		control.two = 0.02f;
		control.three = 0.025f;
		savedStatsScript stats = dungeonMaster.AddComponent<savedStatsScript>();
		stats.helpMenu = helpMenu;
		stats.fastestWin = 9999f;
		delayScript delay = dungeonMaster.AddComponent<delayScript>();
		delay.tutorial = tutorial;
		delay.downTimer = 3f;
		spawnScript spawner = dungeonMaster.AddComponent<spawnScript>();
		// The positive crystals get no spawn.
		spawner.spawn100 = Crystal("spawn100", 100f, scoreTextures[0], null);
		spawner.spawn200 = Crystal("spawn200", 200f, scoreTextures[2], null);
		spawner.spawn400 = Crystal("spawn400", 400f, scoreTextures[4], null);
		spawner.spawn700 = Crystal("spawn700", 700f, scoreTextures[6], null);
		spawner.spawn1000 = Crystal("spawn1000", 1000f, scoreTextures[7], null);
		spawner.spawn_50 = spawn_50;
		spawner.spawn_150 = spawn_150;
		spawner.spawn_500 = spawn_500;
		// Power-up crystals score 0 and have no score texture.
		spawner.spawnLeech = Crystal("spawnLeech", 0f, null, null);
		spawner.spawnShield = Crystal("spawnShield", 0f, null, null);
		spawner.spawnReversed = Crystal("spawnReverse", 0f, null, null);
		dungeonMaster.AddComponent<raycastFixScript>();

		// Floor: tiles are laid from the top left corner
		Sprite(Make("floor", "Untagged", 0f, 1.07f, 5f), 1f);
		GameObject tile = Prefab(Sprite(Make("tile", "Untagged", 0f, 0f, 0f), 1f));
		tile.AddComponent<AudioSource>();
		floorScript floor = tile.AddComponent<floorScript>();
		floor.capturedRed = Captured<floorRedScript>("capturedRed");
		floor.capturedBlue = Captured<floorBlueScript>("capturedBlue");
		// The tile is given to tileScript as a template. The floor and tiles sit at z 5, behind
		// every other box the hover ray can meet.
		Make("tiles", "Untagged", -8.55f, 5.7f, 5f).AddComponent<tileScript>().tile = tile;

		// Effects
		Sprite(Make("loadingScreen", "Untagged", 0f, 1.07f, -9f), 1f).AddComponent<loadingScreenScript>().timer = 1f;
		fadeScript fade = Sprite(Make("fade", "Untagged", 0f, -3f, 0f), 1f).AddComponent<fadeScript>();
		fade.speed = 0.5f;
		fade._speed = -0.5f;
		fade.fadeSpeed = -0.5f;
		// The field named dungeonMaster on fadeParentScript is given the logo this glow sits
		// under, not the dungeonMaster object.
		Sprite(Make("logoGlow", "Untagged", 0f, 0f, 0.1f, mainLogoTitle), 0f).AddComponent<fadeParentScript>().dungeonMaster = mainLogoTitle;
		Sprite(Make("colorSwitch", "Untagged", 0f, 1.07f, 4f), 1f).AddComponent<colorSwitchScript>().ii = 1;
		Make("menuRotate", "Untagged", 0f, 1.07f, 0f).AddComponent<menuRotateScript>();
		Make("screenAdjustment", "Untagged", 0f, 0f, 0f).AddComponent<screenAdjustmentScript>();
		Make("screenAdjustmentPrefab", "Untagged", 0f, 0f, 0f).AddComponent<screenAdjustmentScriptPrefab>();
		Sprite(Make("counter", "Untagged", 0f, 1.07f, -3f), 1f).AddComponent<countingScript>().counter = dungeonMaster;
		// This repulsionScript keeps its default fields and is not marked as a prefab, unlike the
		// crystals.
		Sprite(Make("special", "Untagged", 0f, -2.5f, -2f), 1f).AddComponent<repulsionScript>();
	}

	/// <summary>
	/// The parent is attached before localPosition is set, so (x, y, z) is relative to the parent;
	/// without a parent it is a world position.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, float z, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3(x, y, z);
		return gameObject;
	}

	/// <summary>
	/// Each object gets a new blank sprite, and the same alpha is written to the renderer colour
	/// and the material colour.
	/// </summary>
	static GameObject Sprite(GameObject gameObject, float alpha)
	{
		SpriteRenderer renderer = gameObject.AddComponent<SpriteRenderer>();
		renderer.sprite = new Sprite();
		renderer.color = new Color(1f, 1f, 1f, alpha);
		renderer.material.color = new Color(1f, 1f, 1f, alpha);
		return gameObject;
	}

	/// <summary>
	/// The box is always 1 deep in z; only width and height vary.
	/// </summary>
	static GameObject Box(GameObject gameObject, float width, float height)
	{
		gameObject.AddComponent<BoxCollider>().size = new Vector3(width, height, 1f);
		return gameObject;
	}

	/// <summary>
	/// Returns its argument so it can wrap the other helpers.
	/// </summary>
	static GameObject Hidden(GameObject gameObject)
	{
		gameObject.SetActive(false);
		return gameObject;
	}

	/// <summary>
	/// Sets the GameObject.prefab flag and returns the object so calls can nest.
	/// </summary>
	static GameObject Prefab(GameObject gameObject)
	{
		gameObject.prefab = true;
		return gameObject;
	}

	/// <summary>
	/// The tag equals the name. Two behaviours share the button; of its two particle children only
	/// particles2 starts hidden.
	/// </summary>
	static GameObject MenuButton(string name, float x)
	{
		GameObject button = Box(Sprite(Make(name, name, x, -3f, -2f), 0f), 3f, 1.2f);
		menuButtonsScript hover = button.AddComponent<menuButtonsScript>();
		hover.particles1 = Make("particles1", "Untagged", 0f, 0f, 0.1f, button);
		hover.particles2 = Hidden(Make("particles2", "Untagged", 0f, 0f, 0.1f, button));
		hover.one = 1f;
		hover.two = 1f;
		hover.three = 1.2f;
		hover.four = 1.2f;
		bannerScript bob = button.AddComponent<bannerScript>();
		bob.speed = 0.2f;
		bob.NormalSpeed = 0.2f;
		bob.ReverseSpeed = -0.2f;
		bob.timerValue = 1f;
		return button;
	}

	/// <summary>
	/// Built visible, then hidden on return. ReverseSpeed is positive 0.3 here, while MenuButton's
	/// bannerScript gets −0.2.
	/// </summary>
	static GameObject Banner(string name)
	{
		GameObject banner = Sprite(Make(name, "Untagged", 0f, 2f, -3f), 1f);
		banner.AddComponent<sizeScript>();
		improvedBannerScript bob = banner.AddComponent<improvedBannerScript>();
		bob.NormalSpeed = 0.3f;
		bob.ReverseSpeed = 0.3f;
		bob.direction = 1f;
		return Hidden(banner);
	}

	/// <summary>
	/// The tag doubles as the name. The 0.6×0.6 box is smaller than the 1×1 player box.
	/// </summary>
	static GameObject Crystal(string tag, float score, GameObject scoreTexture, GameObject melt)
	{
		GameObject crystal = Prefab(Box(Sprite(Make(tag, tag, 0f, 0f, 0f), 1f), 0.6f, 0.6f));
		repulsionScript repulsion = crystal.AddComponent<repulsionScript>();
		repulsion.localScore = score;
		repulsion.scoreTexture = scoreTexture;
		repulsion.spawn = melt;
		Make("value", "Untagged", 0f, 0f, 0f, crystal).AddComponent<fontTestScript>().two = 1f;
		Sprite(Make("glow", "Untagged", 0f, 0f, 0.1f, crystal), 1f).AddComponent<rotateScript>();
		return crystal;
	}

	/// <summary>
	/// The root is a prefab with no renderer; its two sprite children sit at local z −0.1. Only the
	/// ring gets the team-specific behaviour T.
	/// </summary>
	static GameObject Captured<T>(string name) where T : Component, new()
	{
		GameObject captured = Prefab(Make(name, "Untagged", 0f, 0f, 0f));
		Sprite(Make("ring", "Untagged", 0f, 0f, -0.1f, captured), 1f).AddComponent<T>();
		Sprite(Make("fade", "Untagged", 0f, 0f, -0.1f, captured), 1f).AddComponent<fadeTileScoreScript>();
		return captured;
	}

	/// <summary>
	/// The tag equals the name, so the players are tagged "red" and "blue".
	/// </summary>
	static GameObject Player(string name, float x, float hudPlace, GameObject dungeonMaster, GameObject controller, Transform knob,
		GameObject redWin, GameObject blueWin, GameObject burst, GameObject burstGold, GameObject burstBlack, GameObject difficultyTexture)
	{
		GameObject player = Box(Sprite(Make(name, name, x, 2.5f, -1.43f), 1f), 1f, 1f);
		player.AddComponent<AudioSource>();
		moveScript move = player.AddComponent<moveScript>();
		move.dungeonMaster = dungeonMaster;
		move.controller = controller;
		move.mover = knob;
		move.redWin = redWin;
		move.blueWin = blueWin;
		move.burst = burst;
		move.burstGold = burstGold;
		move.burstBlack = burstBlack;
		move.difficultyTexture = difficultyTexture;
		// A separate root object at the start position, not a child, so it stays put while the
		// player moves.
		move.defaultPosition = Make(name + "Place", "Untagged", x, 2.5f, -1.43f).transform;
		// The 3×3 vortex box shares the player's root. The engine never sends triggers between
		// boxes of one root, so the vortex never triggers on its own player or essence.
		GameObject pointSteal = Make("vortex", "Untagged", 0f, 0f, 0.6f, player);
		pointSteal.AddComponent<BoxCollider>().size = new Vector3(3f, 3f, 1.2f);
		pointSteal.AddComponent<pointStealScript>().dungeonMaster = dungeonMaster.transform;
		Make("score", "Untagged", 0f, 0f, 0f, player).AddComponent<fontDisplayOnPlayerScript>().two = 0.95f;
		// At local z 4.43 the essence lands at world z 3. It is tagged redEssence or blueEssence.
		Box(Make("essence", name + "Essence", 0f, 0f, 4.43f, player), 1f, 1f);
		GameObject pivot = Make("pivot", "Untagged", 0f, 0f, 0f, player);
		// One unit up from a pivot at the player's centre.
		move.moveDirection = Make("moveDirection", "Untagged", 0f, 1f, 0f, pivot);
		Sprite(Make("ripple", "Untagged", 0f, 0f, 0.2f, player), 1f).AddComponent<scaleScript>().speed = 1f;
		move.power1 = Power("leeching", hudPlace, pointSteal, player);
		move.power2 = Power("reversed", hudPlace + 0.1f, pointSteal, player);
		move.power3 = Power("shield", hudPlace + 0.2f, pointSteal, player);
		return player;
	}

	/// <summary>
	/// A hidden sprite one unit above the player, 0.1 in front, tied to the vortex through check.
	/// </summary>
	static GameObject Power(string name, float place, GameObject pointSteal, GameObject player)
	{
		GameObject power = Sprite(Make(name, "Untagged", 0f, 1f, -0.1f, player), 1f);
		powerUpTextureScript texture = power.AddComponent<powerUpTextureScript>();
		texture.one = place;
		texture.check = pointSteal;
		return Hidden(power);
	}
}
