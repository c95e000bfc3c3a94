/*
 * Checks the game's behaviour end to end. Each test starts from Play.Start or Play.Game and steps
 * the scene with command strings of the kind Program.Command reads, such as "wait 2" or "click
 * singlePlay". It then asserts on what the stubs expose: game state as the dungeonMaster object's
 * tag, screen text in GUI.labels, live objects through FindObjectsOfType, and script fields read
 * directly. Some tests set fields or drop crystal prefabs by hand so they reach a case without
 * waiting for it.
 */
using System;
using UnityEngine;
using Xunit;

// One short test for each job of the game.
public class JobTests
{
	[Fact]
	public void MainMenuAtStart()
	{
		Scene scene = Play.Start();
		controlScript control = scene.dungeonMaster.GetComponent<controlScript>();
		// After two seconds the menu must be up, with the logo and first button at full alpha and
		// the button above y -1.5. Eight seconds later the button has moved, at least a 26 by 15
		// floor is laid, and red still sits at its default position.
		Play.Do(scene, "wait 2");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<loadingScreenScript>());
		Assert.True(control.mainLogoTitle.GetComponent<SpriteRenderer>().color.a >= 1f);
		Assert.True(control.buttonOneTitle.GetComponent<SpriteRenderer>().color.a >= 1f);
		float y = control.buttonOneTitle.transform.position.y;
		Assert.True(y > -1.5f);
		Play.Do(scene, "wait 8");
		Assert.NotEqual(y, control.buttonOneTitle.transform.position.y);
		Assert.True(UnityEngine.Object.FindObjectsOfType<floorScript>().Length >= 26 * 15);
		Assert.Equal(scene.red.GetComponent<moveScript>().defaultPosition.position, scene.red.transform.position);
	}

	[Fact]
	public void HelpOpensAndCloses()
	{
		Scene scene = Play.Start();
		Play.Do(scene, "wait 2", "click helpButton");
		Assert.Single(UnityEngine.Object.FindObjectsOfType<helpMenuScript>());
		Assert.True(Play.Shows("Red Point Crystals increase your score"));
		// A press where the single-play button lies, made while help is open, must leave the state
		// at mainMenuState, so the open help menu has to keep the button beneath it from reacting.
		Play.Do(scene, Play.MoveOnto(GameObject.FindWithTag("singlePlay").transform.position), "down", "up");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
		Play.Do(scene, "click closeButton");
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<helpMenuScript>());
	}

	[Fact]
	public void MuteButtonLabelGrows()
	{
		Scene scene = Play.Start();
		Play.Do(scene, "wait 1");
		Assert.False(Play.Shows("Sounds coming next update..."));
		Play.Do(scene, "click muteButton", "wait 1");
		Assert.True(Play.Shows("Sounds coming next update..."));
	}

	[Fact]
	public void MenuButtonHover()
	{
		Scene scene = Play.Start();
		Play.Do(scene, "wait 2");
		GameObject button = GameObject.FindWithTag("singlePlay");
		menuButtonsScript hover = button.GetComponent<menuButtonsScript>();
		// Hovering shifts the button 0.9 right, from -6.01 to -5.11, scales it to 1.2 and swaps
		// which particle object is active. Moving to world (0, 4), off the button, undoes all
		// three, and the equality checks are exact.
		Play.Do(scene, Play.MoveOnto(button.transform.position));
		Assert.Equal(-5.11f, button.transform.position.x);
		Assert.Equal(1.2f, button.transform.localScale.x);
		Assert.True(hover.particles2.activeSelf);
		Assert.False(hover.particles1.activeSelf);
		Play.Do(scene, "move 0 4");
		Assert.Equal(-6.01f, button.transform.position.x);
		Assert.Equal(1f, button.transform.localScale.x);
		Assert.True(hover.particles1.activeSelf);
	}

	[Fact]
	public void SinglePlayLeadsToDifficultyMenu()
	{
		Scene scene = Play.Start();
		Play.Do(scene, "wait 2", "click singlePlay");
		Assert.Equal("preGameState", scene.dungeonMaster.tag);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<aiSelectionMenuScript>());
	}

	[Theory]
	[InlineData("easy", 1)]
	[InlineData("medium", 2)]
	[InlineData("hard", 3)]
	public void DifficultyIsChosen(string button, int difficulty)
	{
		Scene scene = Play.Start();
		// Each button sets controlScript.difficulty to its number, from easy 1 to hard 3, and
		// closes the selection menu.
		Play.Do(scene, "wait 2", "click singlePlay", "click " + button);
		Assert.Equal(difficulty, scene.dungeonMaster.GetComponent<controlScript>().difficulty);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<aiSelectionMenuScript>());
	}

	[Theory]
	[InlineData("red")]
	[InlineData("blue")]
	public void SideStartsTheGame(string side)
	{
		Scene scene = Play.Game("easy", side);
		GameObject player = side == "red" ? scene.red : scene.blue;
		GameObject ai = side == "red" ? scene.blue : scene.red;
		// The chosen side is tagged Player and the other ai. One second in, the easy AI runs at
		// speed 9 and the clock label reads Time: 1.0, then Time: 2.0 a second later, with no
		// crystal yet.
		Assert.Equal("game", scene.dungeonMaster.tag);
		Assert.Equal("Player", player.tag);
		Assert.Equal("ai", ai.tag);
		Play.Do(scene, "wait 1");
		Assert.True(scene.dungeonMaster.GetComponent<delayScript>().tutorial.activeSelf);
		Assert.Equal(9f, ai.GetComponent<moveScript>().aiSpeed);
		Assert.True(Play.Shows("Easy"));
		Assert.True(Play.Shows("Time: 1.0"));
		Play.Do(scene, "wait 1");
		Assert.True(Play.Shows("Time: 2.0"));
		Assert.Equal(0, Play.Crystals());
	}

	[Fact]
	public void CrystalsSpawnAfterTheCountdownWithTheirValues()
	{
		Scene scene = Play.Game("medium", "red");
		// There is no crystal at three seconds and some by six, and each one except the one named
		// special needs a label showing its localScore.
		Play.Do(scene, "wait 3");
		Assert.Equal(0, Play.Crystals());
		Play.Do(scene, "wait 3");
		repulsionScript[] crystals = Array.FindAll(UnityEngine.Object.FindObjectsOfType<repulsionScript>(), crystal => crystal.name != "special");
		Assert.NotEmpty(crystals);
		foreach (repulsionScript crystal in crystals)
			Assert.Contains(GUI.labels, label => label.text == crystal.localScore.ToString());
	}

	[Fact]
	public void PlayerFollowsTheMouse()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "move 2 0", "wait 1");
		// The distance covers z as well, so the player must keep depth -1.43 while reaching the
		// mouse point (2, 0).
		Assert.True(Vector3.Distance(new Vector3(2f, 0f, -1.43f), scene.red.transform.position) < 0.01f);
	}

	[Fact]
	public void PlayerFollowsTheJoystickInsideTheScreen()
	{
		Scene scene = Play.Start();
		// Both players are set to joystick control before the game starts, as --joystick does in
		// Program.
		scene.red.GetComponent<moveScript>().controlType = 1;
		scene.blue.GetComponent<moveScript>().controlType = 1;
		Play.Do(scene, "wait 2", "click singlePlay", "click easy", "click red");
		Vector3 knob = GameObject.FindWithTag("playerMove2").transform.position;
		// The knob is dragged one unit right and held. Red moves right past x -3 with y kept
		// between 2 and 3, and is held between 8.5 and 9.1 three seconds later; after release the
		// knob must be back where it began.
		Play.Do(scene, Play.MoveOnto(knob), "down", Play.MoveOnto(knob + new Vector3(1f, 0f, 0f)), "wait 0.5");
		Assert.True(scene.red.transform.position.x > -3f);
		Assert.InRange(scene.red.transform.position.y, 2f, 3f);
		Play.Do(scene, "wait 3");
		Assert.InRange(scene.red.transform.position.x, 8.5f, 9.1f);
		Play.Do(scene, "up", "wait 1");
		Assert.Equal(knob, GameObject.FindWithTag("playerMove2").transform.position);
	}

	[Fact]
	public void AiChasesCrystalsAndScores()
	{
		Scene scene = Play.Game("hard", "red");
		Play.Do(scene, "wait 15");
		moveScript ai = scene.blue.GetComponent<moveScript>();
		Assert.True(ai.GetComponent<AudioSource>().isPlaying);
		Assert.True(ai.score > 100);
		// With no crystal to chase it wanders, and picks another point when a black crystal lies on its way.
		scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		ai = scene.blue.GetComponent<moveScript>();
		// The AI is set at (4, 2.5) heading for (-4, -2), and the crystal goes at (0, 0.25), the
		// midpoint of that path, so within 0.1 s the crystal alone must change the target.
		ai.transform.position = new Vector3(4f, 2.5f, -1.43f);
		ai.positionXai = -4f;
		ai.positionYai = -2f;
		ai.targetTimer = 5f;
		Play.Drop(Play.Spawner(scene).spawn_50, new Vector3(0f, 0.25f, 0f));
		Play.Do(scene, "wait 0.1");
		Assert.False(ai.positionXai == -4f && ai.positionYai == -2f);
	}

	[Fact]
	public void PickupAddsItsValueWithPopupBurstAndSound()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		moveScript red = scene.red.GetComponent<moveScript>();
		int before = red.score;
		// The crystal is dropped on red's own position, so the pickup needs no movement. Within
		// 0.1 s the score must rise by exactly 100, with popup, burst, sound and both score
		// labels.
		Play.Drop(Play.Spawner(scene).spawn100, scene.red.transform.position);
		Play.Do(scene, "wait 0.1");
		Assert.Equal(before + 100, red.score);
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<scoreTextureScript>(), popup => popup.name == "scoresTextures_0(Clone)");
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<stretchingScript>(), burst => burst.name == "burst(Clone)");
		Assert.True(red.GetComponent<AudioSource>().isPlaying);
		Assert.True(Play.Shows(red.score + "/3000"));
		Assert.Contains(GUI.labels, label => label.text == red.score.ToString());
	}

	[Fact]
	public void CrystalMovesAwayFromTheNearerPlayer()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		// The crystal starts two units from red, so after half a second it must have moved more
		// than 0.2 units further off.
		GameObject crystal = Play.Drop(Play.Spawner(scene).spawn400, scene.red.transform.position + new Vector3(2f, 0f, 0f));
		Play.Do(scene, "wait 0.5");
		Assert.True(Vector3.Distance(crystal.transform.position, scene.red.transform.position) > 2.2f);
	}

	[Theory]
	[InlineData("spawnLeech", "leeching", "9", 10f)]
	[InlineData("spawnReverse", "reversed", "14", 10f)]
	[InlineData("spawnShield", "shield", "14", 15f)]
	public void PowerUpShowsItsTimerAndEnds(string crystal, string power, string timer, float seconds)
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		spawnScript spawner = Play.Spawner(scene);
		// spawnReverse maps to the spawnReversed field; any other name gives spawnShield.
		GameObject prefab = crystal == "spawnLeech" ? spawner.spawnLeech : crystal == "spawnReverse" ? spawner.spawnReversed : spawner.spawnShield;
		Play.Drop(prefab, scene.red.transform.position);
		Play.Do(scene, "wait 0.5");
		powerUpTextureScript texture = Array.Find(UnityEngine.Object.FindObjectsOfType<powerUpTextureScript>(), found => found.name == power);
		Assert.NotNull(texture);
		// timer is the label text expected half a second after pickup, at a height of 0.09 of the
		// screen; seconds is how long the test then waits for the power to end.
		Assert.Contains(GUI.labels, label => label.text == timer && label.rect.y == Screen.height * 0.09f);
		if (power == "shield")
			Assert.Equal("redShield", scene.red.name);
		Play.Do(scene, FormattableString.Invariant($"wait {seconds}"));
		Assert.False(texture.gameObject.activeSelf);
		Assert.Equal("red", scene.red.name);
		pointStealScript vortex = scene.red.GetComponentInChildren<pointStealScript>();
		Assert.False(vortex.leeching || vortex.reversed || vortex.shielded);
	}

	[Fact]
	public void PauseResumeAndBackToTheMenu()
	{
		Scene scene = Play.Game("easy", "red");
		// timeScale is checked only after a further 0.5 s, so the pause needs to reach 0 within
		// that time.
		Play.Do(scene, "wait 5", "key escape");
		Assert.Equal("pauseState", scene.dungeonMaster.tag);
		Play.Do(scene, "wait 0.5");
		Assert.Equal(0f, Time.timeScale);
		Play.Do(scene, "click resume");
		Assert.Equal("game", scene.dungeonMaster.tag);
		Assert.Equal(1f, Time.timeScale);
		// Going back to the menu must clear every crystal and show the interstitial for less than
		// 1.1 s.
		Play.Do(scene, "wait 1.1", "click pauseButton", "wait 0.5");
		Assert.Equal("pauseState", scene.dungeonMaster.tag);
		Assert.NotEqual(0, Play.Crystals());
		Play.Do(scene, "click mainMenu");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
		Assert.Equal(0, Play.Crystals());
		controlScript control = scene.dungeonMaster.GetComponent<controlScript>();
		Assert.True(control.showInterstitial.activeSelf);
		Play.Do(scene, "wait 1.1");
		Assert.False(control.showInterstitial.activeSelf);
	}

	[Fact]
	public void PlayerWinIsCountedAndMainMenuReturns()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		moveScript red = scene.red.GetComponent<moveScript>();
		// 2950 plus the 100 crystal gives 3050, which reaches the 3000 shown in the score label.
		// The pickup must end the game with red's banner, timeScale 0.2, the score reset to 0, one
		// win and the clock stored as the fastest win.
		red.score = 2950;
		Play.Drop(Play.Spawner(scene).spawn100, scene.red.transform.position);
		Play.Do(scene, "wait 0.1");
		Assert.Equal("endGameState", scene.dungeonMaster.tag);
		Assert.True(red.redWin.activeSelf);
		Assert.False(red.blueWin.activeSelf);
		Assert.Equal(0.2f, Time.timeScale);
		Assert.Equal(0, red.score);
		savedStatsScript stats = scene.dungeonMaster.GetComponent<savedStatsScript>();
		Assert.Equal(1, stats.wins);
		Assert.Equal(scene.dungeonMaster.GetComponent<controlScript>().scoreTimer, stats.fastestWin);
		Play.Do(scene, "click mainMenu");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
		// A slower win counts too, and keeps the faster time.
		float fastest = stats.fastestWin;
		// With waits between the clicks and two seconds before the pickup, this win takes longer,
		// so fastestWin has to keep the first time.
		Play.Do(scene, "wait 2", "click singlePlay", "wait 1.1", "click easy", "wait 1.1", "click red", "wait 2");
		red.score = 2950;
		Play.Drop(Play.Spawner(scene).spawn100, scene.red.transform.position);
		Play.Do(scene, "wait 0.1");
		Assert.Equal("endGameState", scene.dungeonMaster.tag);
		Assert.Equal(2, stats.wins);
		Assert.Equal(fastest, stats.fastestWin);
	}

	[Fact]
	public void EssencesColourTheFloor()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 7");
		int red = Array.FindAll(UnityEngine.Object.FindObjectsOfType<floorScript>(), tile => tile.name == "red").Length;
		int score = scene.red.GetComponent<moveScript>().score;
		// The red tile count and score are taken first, then red is steered to (3, 0) for 0.3 s;
		// both must grow, and a floorRedScript and a playing tile sound must appear.
		Play.Do(scene, "move 3 0", "wait 0.3");
		floorScript[] tiles = UnityEngine.Object.FindObjectsOfType<floorScript>();
		Assert.True(Array.FindAll(tiles, tile => tile.name == "red").Length > red);
		Assert.True(scene.red.GetComponent<moveScript>().score > score);
		Assert.NotEmpty(UnityEngine.Object.FindObjectsOfType<floorRedScript>());
		Assert.Contains(tiles, tile => tile.GetComponent<AudioSource>().isPlaying);
		GameObject burstBlack = scene.red.GetComponent<moveScript>().burstBlack;
		// A black burst placed by hand at (-7, 5) must turn at least one tile black within 0.1 s.
		UnityEngine.Object.Instantiate(burstBlack, new Vector3(-7f, 5f, 2.11f), burstBlack.transform.rotation);
		Play.Do(scene, "wait 0.1");
		Assert.Contains(UnityEngine.Object.FindObjectsOfType<floorScript>(), tile => tile.name == "black");
	}
}
