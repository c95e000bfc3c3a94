/*
 * Checks the game's rules on freshly started scenes, each seeded the same way by Play.Start. Some
 * tests set component fields and call Update directly. Others send text commands such as "wait"
 * and "click" through Play.Do, then assert on the dungeonMaster tag, scores, Time.timeScale or the
 * crystal count. Time.timeScale is static, so state carries from one test to the next.
 */
using System;
using UnityEngine;
using Xunit;

// The rules the jobs rest on.
public class RuleTests
{
	/// <summary>
	/// Difficulty 1 must never produce the shield, leech, reverse or -500 crystals, while 2 and 3
	/// must. Every level yields the basic positive and small negative crystals.
	/// </summary>
	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	[InlineData(3, true)]
	public void SpawnTableOfEachDifficulty(int difficulty, bool powers)
	{
		Scene scene = Play.Start();
		Play.Do(scene, "wait 0.1");
		scene.dungeonMaster.GetComponent<controlScript>().difficulty = difficulty;
		spawnScript spawner = Play.Spawner(scene);
		// spawnTimer is reset before each of the 3000 direct Update calls so the timer does not
		// hold spawns back, and presence or absence of a tag is judged over many draws.
		for (int i = 0; i < 3000; i++)
		{
			spawner.spawnTimer = 0f;
			spawner.Update();
		}
		foreach (string tag in new[] { "spawnShield", "spawnLeech", "spawnReverse", "spawn_500" })
			Assert.Equal(powers, GameObject.FindGameObjectsWithTag(tag).Length > 0);
		foreach (string tag in new[] { "spawn100", "spawn200", "spawn400", "spawn700", "spawn_50", "spawn_150" })
			Assert.NotEmpty(GameObject.FindGameObjectsWithTag(tag));
	}

	/// <summary>
	/// Higher difficulty raises aiSpeed (9, 12, 15) and narrows the reaction window toward shorter
	/// times.
	/// </summary>
	[Theory]
	[InlineData(1, 9f, 0.8f, 1.6f)]
	[InlineData(2, 12f, 0.6f, 1.3f)]
	[InlineData(3, 15f, 0.3f, 1.2f)]
	public void AiSpeedAndReactionOfEachDifficulty(int difficulty, float speed, float reactionMin, float reactionMax)
	{
		Scene scene = Play.Start();
		moveScript ai = scene.blue.GetComponent<moveScript>();
		ai.difficulty = difficulty;
		ai.SetDifficulty();
		Assert.Equal(speed, ai.aiSpeed);
		Assert.Equal(reactionMin, ai.reactionTimeMin);
		Assert.Equal(reactionMax, ai.reactionTimeMax);
	}

	/// <summary>
	/// From a score of 500: spawn200 gives 700, but reversed it gives 300. Reversed, spawn_150
	/// gives 650. Shielded, spawn_150 leaves 500, while spawn200 still gives 700.
	/// </summary>
	[Theory]
	[InlineData("spawn200", false, false, 700)]
	[InlineData("spawn200", true, false, 300)]
	[InlineData("spawn_150", true, false, 650)]
	[InlineData("spawn_150", false, true, 500)]
	[InlineData("spawn200", false, true, 700)]
	public void ReversedAndShieldedScoring(string crystal, bool reversed, bool shielded, int score)
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		moveScript red = scene.red.GetComponent<moveScript>();
		red.score = 500;
		red.reversed = reversed;
		red.shielded = shielded;
		Play.Do(scene, "wait 0.1");
		spawnScript spawner = Play.Spawner(scene);
		// The crystal is dropped on red's own position, so it is picked up during the following
		// wait.
		Play.Drop(crystal == "spawn200" ? spawner.spawn200 : spawner.spawn_150, scene.red.transform.position);
		Play.Do(scene, "wait 0.1");
		Assert.Equal(score, red.score);
	}

	/// <summary>
	/// Under leech, whichever side holds the higher score loses points and the other gains.
	/// </summary>
	[Theory]
	[InlineData(800, 300)]
	[InlineData(300, 800)]
	public void LeechDrainsTheHigherScore(int playerScore, int aiScore)
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		moveScript red = scene.red.GetComponent<moveScript>();
		moveScript blue = scene.blue.GetComponent<moveScript>();
		red.leeching = true;
		Play.Do(scene, "wait 0.1");
		// Blue is disabled so the AI stays one unit from red for the whole wait instead of moving
		// off.
		blue.enabled = false;
		blue.transform.position = red.transform.position + new Vector3(1f, 0f, 0f);
		red.score = playerScore;
		blue.score = aiScore;
		Play.Do(scene, "wait 0.5");
		// Example: with 800 and 300, sign(800-300) is 1, and red's score must fall, so
		// sign(red.score-800) is -1, which times -1 gives 1.
		Assert.Equal(Math.Sign(playerScore - aiScore), Math.Sign(red.score - playerScore) * -1);
		Assert.Equal(Math.Sign(aiScore - playerScore), Math.Sign(blue.score - aiScore) * -1);
	}

	/// <summary>
	/// A single Update clamps -40 to 0 and keeps 3000 in play. At 3001 it ends the game and the
	/// score reads 0.
	/// </summary>
	[Theory]
	[InlineData(-40, "game", 0)]
	[InlineData(3000, "game", 3000)]
	[InlineData(3001, "endGameState", 0)]
	public void ScoreFloorAndGameEnd(int score, string state, int after)
	{
		Scene scene = Play.Game("easy", "red");
		moveScript red = scene.red.GetComponent<moveScript>();
		red.score = score;
		red.Update();
		Assert.Equal(state, scene.dungeonMaster.tag);
		Assert.Equal(after, red.score);
	}

	[Fact]
	public void EraseRemovesEveryCrystal()
	{
		Scene scene = Play.Game("easy", "red");
		spawnScript spawner = Play.Spawner(scene);
		// Eleven prefabs are spaced 1.4 apart from x = -7, far wider than the 0.2 gap at which
		// negative crystals melt together.
		GameObject[] prefabs = { spawner.spawn100, spawner.spawn200, spawner.spawn400, spawner.spawn700, spawner.spawn1000,
			spawner.spawn_50, spawner.spawn_150, spawner.spawn_500, spawner.spawnLeech, spawner.spawnShield, spawner.spawnReversed };
		for (int i = 0; i < prefabs.Length; i++)
			Play.Drop(prefabs[i], new Vector3(-7f + i * 1.4f, -3f, 0f));
		// Play.Crystals leaves out the object named "special".
		Assert.Equal(prefabs.Length, Play.Crystals());
		scene.dungeonMaster.GetComponent<controlScript>().Erase();
		Play.Do(scene, "wait 0.1");
		Assert.Equal(0, Play.Crystals());
	}

	[Theory]
	[InlineData("pauseState", 0f)]
	[InlineData("game", 1f)]
	[InlineData("endGameState", 0.2f)]
	public void TimeScaleOfEachState(string state, float timeScale)
	{
		// The 0.5 set first must be overwritten by the rate that belongs to the state within one
		// second.
		Scene scene = Play.Game("easy", "red");
		Time.timeScale = 0.5f;
		scene.dungeonMaster.tag = state;
		Play.Do(scene, "wait 1");
		Assert.Equal(timeScale, Time.timeScale);
	}

	[Fact]
	public void PauseOutsideAGameIsIgnored()
	{
		Scene scene = Play.Start();
		// Escape and the pause button must not change the menu or pre-game state.
		Play.Do(scene, "wait 2", "key escape", "click pauseButton");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
		Play.Do(scene, "click singlePlay", "key escape", "click pauseButton");
		Assert.Equal("preGameState", scene.dungeonMaster.tag);
	}

	[Fact]
	public void SinglePlayBeforeTheLogoIsInIsIgnored()
	{
		Scene scene = Play.Start();
		// At 0.1 seconds the menu ignores singlePlay; the other tests wait 2 seconds first.
		Play.Do(scene, "wait 0.1", "click singlePlay");
		Assert.Equal("mainMenuState", scene.dungeonMaster.tag);
	}

	[Fact]
	public void TwoNegativeCrystalsMeltIntoOne()
	{
		Scene scene = Play.Game("easy", "red");
		spawnScript spawner = Play.Spawner(scene);
		// A -50 and a -150 crystal placed 0.2 apart become one crystal worth -200.
		Play.Drop(spawner.spawn_50, new Vector3(0f, -3f, 0f));
		Play.Drop(spawner.spawn_150, new Vector3(0.2f, -3f, 0f));
		Play.Do(scene, "wait 0.1");
		repulsionScript melt = Array.Find(UnityEngine.Object.FindObjectsOfType<repulsionScript>(), crystal => crystal.name != "special");
		Assert.Equal(1, Play.Crystals());
		Assert.Equal(-200f, melt.localScore);
	}

	[Fact]
	public void NegativeCrystalDriftsToTheNearerPlayer()
	{
		Scene scene = Play.Game("easy", "red");
		Play.Do(scene, "wait 1");
		// The crystal starts 2 units from red, so ending within 1.7 means it moved at least 0.3
		// toward red.
		GameObject crystal = Play.Drop(Play.Spawner(scene).spawn_50, scene.red.transform.position + new Vector3(2f, 0f, 0f));
		Play.Do(scene, "wait 0.5");
		Assert.True(Vector3.Distance(crystal.transform.position, scene.red.transform.position) < 1.7f);
	}

	[Fact]
	public void KnockedCrystalsLeaveTheField()
	{
		Scene scene = Play.Game("easy", "red");
		spawnScript spawner = Play.Spawner(scene);
		// Two crystals 0.1 apart near the field's corner knock each other out, and both are gone
		// within 0.1 seconds.
		Play.Drop(spawner.spawn200, new Vector3(8.6f, -4.1f, 0f));
		Play.Drop(spawner.spawn400, new Vector3(8.7f, -4.1f, 0f));
		Play.Do(scene, "wait 0.1");
		Assert.Equal(0, Play.Crystals());
	}
}
