/*
 * Runs the game's menus and match flow as a state machine whose current state is the tag of this
 * GameObject: mainMenuState, preGameState, game, onlineGame, pauseState and endGameState. Awake
 * chooses a font-size correction from the screen's aspect ratio, and OnGUI uses it to draw the
 * match timer. Each frame, Update fades and slides the UI objects belonging to the current tag and
 * sets Time.timeScale. It then raycasts mouse clicks to move between tags, gating most menu clicks
 * on the delayScript component. State shared across frames includes the tag, scoreTimer, the ii
 * counter that launches the CallAd coroutine, and the playerWon flag, which is read once per win.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class controlScript : MonoBehaviour
{
	/// <summary>
	/// Set when red is picked in preGameState; cleared every frame in mainMenuState and
	/// endGameState. lockedBlue below follows the same rule for blue.
	/// </summary>
	public bool lockedRed;

	public bool lockedBlue;

	/// <summary>
	/// Seconds added from the scaled Time.deltaTime while the tag is game or onlineGame. It is
	/// reset to 0 in the main menu, shown by OnGUI and compared with fastestWin when a win is
	/// recorded.
	/// </summary>
	public float scoreTimer;

	public Collider col;

	public GameObject red;

	public GameObject blue;

	public GameObject playerSelectTitle;

	public GameObject mainLogoTitle;

	public GameObject backgroundTitle;

	public GameObject buttonOneTitle;

	public GameObject buttonTwoTitle;

	public GameObject mainMenuTitle;

	public GameObject resumeTitle;

	public GameObject backgroundPausedTitle;

	public GameObject backgroundWinTitle;

	public GameObject mainMenuGameEndTitle;

	/// <summary>
	/// Counts down by one per mainMenu click; once it is 0 or below, Update starts CallAd, which
	/// sets it back to 1.
	/// </summary>
	public int ii;

	public bool playerWon;

	public GameObject showBanner;

	public GameObject showInterstitial;

	public UnityScript.Lang.Array spawns;

	public GUISkin fontSkin;

	/// <summary>
	/// one and two are fractions of the screen width and height that place the timer label; three
	/// is the fraction of the screen width used as the label font size.
	/// </summary>
	public float one;

	public float two;

	public float three;

	public float four;

	public float five;

	public GameObject helpMenu;

	public GameObject difficultyMenu;

	public int difficulty;

	/// <summary>
	/// resolution1 to resolution5 are compared with resolutionCurrent, the screen width divided by
	/// height, times 100, rounded to a whole number.
	/// </summary>
	public float resolution1;

	public float resolution2;

	public float resolution3;

	public float resolution4;

	public float resolution5;

	public float resolutionCurrent;

	public float adjustment1;

	public float adjustment2;

	public float adjustment3;

	public Camera mainCamera;

	public object Work;

	public float debugTimer;

	public controlScript()
	{
		// Starting at 1 means the first mainMenu click brings ii to 0 and triggers the
		// interstitial on the next frame.
		this.ii = 1;
		this.debugTimer = 10f;
	}

	public virtual void Awake()
	{
		base.gameObject.tag = "mainMenuState";
		this.resolution1 = Mathf.Round(150f);
		this.resolution2 = Mathf.Round(166.666672f);
		this.resolution3 = Mathf.Round(177.916672f);
		this.resolution4 = Mathf.Round(170.666672f);
		this.resolution5 = Mathf.Round(160f);
		// Example: a 1920x1080 screen gives 1.7778 × 100 = 177.78, which rounds to 178 and matches
		// resolution3, since 177.916672 also rounds to 178. Rounding both sides to whole numbers
		// lets the float equality checks below match.
		this.resolutionCurrent = Mathf.Round(((float)Screen.width + 0f) / ((float)Screen.height + 0f) * 100f);
		base.gameObject.GetComponent<savedStatsScript>().SaveGame();
		// If no ratio matches, the three adjustment fields keep their default of 0.
		if (this.resolutionCurrent == this.resolution1)
		{
			this.adjustment1 = -0.03f;
			this.adjustment2 = 0.004f;
			this.adjustment3 = 0;
		}
		else if (this.resolutionCurrent == this.resolution2)
		{
			this.adjustment1 = 0.005f;
			this.adjustment2 = 0;
			this.adjustment3 = -0.001f;
		}
		else if (this.resolutionCurrent == this.resolution3)
		{
			this.adjustment1 = 0.035f;
			this.adjustment2 = 0;
			this.adjustment3 = -0.002f;
		}
		else if (this.resolutionCurrent == this.resolution4)
		{
			this.adjustment1 = 0.007f;
			this.adjustment2 = 0.002f;
			this.adjustment3 = -0.001f;
		}
		else if (this.resolutionCurrent == this.resolution5)
		{
			this.adjustment1 = -0.03f;
			this.adjustment2 = 0.003f;
			this.adjustment3 = 0;
		}
	}

	public virtual void Update()
	{
		Color color;
		Vector3 position;
		// CallAd resets ii to 1 before its first yield, so only one coroutine is started even
		// though this check runs every frame.
		if (this.ii <= 0)
		{
			this.StartCoroutine(this.CallAd());
		}
		// While in the main menu, each frame clears the difficulty, restores timeScale to 1, gives
		// the two player objects back their colour tags and unlocks both.
		if (base.gameObject.tag == "mainMenuState")
		{
			this.showBanner.SetActive(true);
			this.difficulty = 0;
			this.UnPause();
			this.red.tag = "red";
			this.blue.tag = "blue";
			this.lockedRed = false;
			this.lockedBlue = false;
			this.backgroundTitle.SetActive(true);
			this.mainLogoTitle.SetActive(true);
			this.buttonOneTitle.SetActive(true);
			this.buttonTwoTitle.SetActive(true);
			this.playerSelectTitle.SetActive(true);
			this.scoreTimer = 0f;
			// Fades the title in until the logo's alpha reaches 1. At 60 fps, 2.9 × 0.0167 ≈ 0.048
			// per frame, so the logo takes about 21 frames from 0. The background rises faster, at
			// 4.5 per second, and the win background is held at 0.
			if (!(this.mainLogoTitle.GetComponent<SpriteRenderer>().color.a >= 1f))
			{
				color = this.backgroundWinTitle.GetComponent<Renderer>().material.color;
				color.a = 0f;
				this.backgroundWinTitle.GetComponent<Renderer>().material.color = color;
				color = this.backgroundTitle.GetComponent<Renderer>().material.color;
				color.a += Time.deltaTime * 4.5f * 1;
				this.backgroundTitle.GetComponent<Renderer>().material.color = color;
				color = this.mainLogoTitle.GetComponent<SpriteRenderer>().color;
				color.a += Time.deltaTime * 2.9f;
				this.mainLogoTitle.GetComponent<SpriteRenderer>().color = color;
				color = this.buttonOneTitle.GetComponent<SpriteRenderer>().color;
				color.a += Time.deltaTime * 2.9f;
				this.buttonOneTitle.GetComponent<SpriteRenderer>().color = color;
				color = this.buttonTwoTitle.GetComponent<SpriteRenderer>().color;
				color.a += Time.deltaTime * 2.9f;
				this.buttonTwoTitle.GetComponent<SpriteRenderer>().color = color;
				color = this.playerSelectTitle.GetComponent<SpriteRenderer>().color;
				color.a = 1f;
				this.playerSelectTitle.GetComponent<SpriteRenderer>().color = color;
				// Slides the logo down and both buttons up at 6 units per second until the logo's
				// y drops below -0.11.
				if (!(this.mainLogoTitle.transform.position.y < -0.11f))
				{
					position = this.mainLogoTitle.transform.position;
					position.y += Time.deltaTime * -6;
					this.mainLogoTitle.transform.position = position;
					position = this.buttonOneTitle.transform.position;
					position.y += Time.deltaTime * 6;
					this.buttonOneTitle.transform.position = position;
					position = this.buttonTwoTitle.transform.position;
					position.y += Time.deltaTime * 6;
					this.buttonTwoTitle.transform.position = position;
				}
			}
		}
		else if (!(this.mainLogoTitle.GetComponent<SpriteRenderer>().color.a <= 0f))
		{
			color = this.backgroundTitle.GetComponent<Renderer>().material.color;
			color.a += Time.deltaTime * 4.5f * -1;
			this.backgroundTitle.GetComponent<Renderer>().material.color = color;
			position = this.mainLogoTitle.transform.position;
			position.y += Time.deltaTime * 6;
			this.mainLogoTitle.transform.position = position;
			color = this.mainLogoTitle.GetComponent<SpriteRenderer>().color;
			color.a += Time.deltaTime * -2.9f;
			this.mainLogoTitle.GetComponent<SpriteRenderer>().color = color;
			position = this.buttonOneTitle.transform.position;
			position.y += Time.deltaTime * -6;
			this.buttonOneTitle.transform.position = position;
			color = this.buttonOneTitle.GetComponent<SpriteRenderer>().color;
			color.a += Time.deltaTime * -2.9f;
			this.buttonOneTitle.GetComponent<SpriteRenderer>().color = color;
			position = this.buttonTwoTitle.transform.position;
			position.y += Time.deltaTime * -6;
			this.buttonTwoTitle.transform.position = position;
			color = this.buttonTwoTitle.GetComponent<SpriteRenderer>().color;
			color.a += Time.deltaTime * -2.9f;
			this.buttonTwoTitle.GetComponent<SpriteRenderer>().color = color;
		}
		else
		{
			this.backgroundTitle.SetActive(false);
			this.mainLogoTitle.SetActive(false);
			this.buttonOneTitle.SetActive(false);
			this.buttonTwoTitle.SetActive(false);
		}
		// This check runs after the main-menu block in the same frame, so in every state except
		// preGameState the player-select fade below is applied on top of any alpha set above. The
		// object is deactivated once its alpha is 0 or below.
		if (base.gameObject.tag == "preGameState")
		{
			this.showBanner.SetActive(false);
			this.UnPause();
			this.playerSelectTitle.SetActive(true);
			color = this.playerSelectTitle.GetComponent<SpriteRenderer>().color;
			color.a = 1f;
			this.playerSelectTitle.GetComponent<SpriteRenderer>().color = color;
		}
		else
		{
			color = this.playerSelectTitle.GetComponent<SpriteRenderer>().color;
			color.a += Time.deltaTime * -6;
			this.playerSelectTitle.GetComponent<SpriteRenderer>().color = color;
			if (!(this.playerSelectTitle.GetComponent<SpriteRenderer>().color.a > 0f))
			{
				this.playerSelectTitle.SetActive(false);
			}
		}
		if (base.gameObject.tag == "game")
		{
			this.showBanner.SetActive(false);
			this.UnPause();
			// Time.deltaTime is scaled by timeScale, so the timer stops whenever Pause has set the
			// scale to 0.
			this.scoreTimer += Time.deltaTime;
		}
		if (base.gameObject.tag == "onlineGame")
		{
			this.red.SetActive(false);
			this.blue.SetActive(false);
			this.UnPause();
			this.scoreTimer += Time.deltaTime;
		}
		// Fades the pause menu in, and calls Pause only once the main-menu button is fully opaque.
		// With timeScale at 0, Time.deltaTime would be 0 and the fade would stop. The buttons
		// reach 1 after about 1 / 3.9 ≈ 0.26 s, by which point the background has risen by only
		// about 0.05.
		if (base.gameObject.tag == "pauseState")
		{
			this.showBanner.SetActive(true);
			this.backgroundPausedTitle.SetActive(true);
			this.mainMenuTitle.SetActive(true);
			this.resumeTitle.SetActive(true);
			if (!(this.mainMenuTitle.GetComponent<SpriteRenderer>().color.a >= 1f))
			{
				color = this.backgroundPausedTitle.GetComponent<Renderer>().material.color;
				color.a += Time.deltaTime * 0.2f * 1;
				this.backgroundPausedTitle.GetComponent<Renderer>().material.color = color;
				color = this.resumeTitle.GetComponent<SpriteRenderer>().color;
				color.a += Time.deltaTime * 3.9f;
				this.resumeTitle.GetComponent<SpriteRenderer>().color = color;
				color = this.mainMenuTitle.GetComponent<SpriteRenderer>().color;
				color.a += Time.deltaTime * 3.9f;
				this.mainMenuTitle.GetComponent<SpriteRenderer>().color = color;
			}
			else
			{
				this.Pause();
			}
		}
		else
		{
			// Outside the pause state, alphas are reset to 0 so the next pause fades in from
			// nothing.
			color = this.backgroundPausedTitle.GetComponent<Renderer>().material.color;
			color.a = 0f;
			this.backgroundPausedTitle.GetComponent<Renderer>().material.color = color;
			color = this.resumeTitle.GetComponent<SpriteRenderer>().color;
			color.a = 0f;
			this.resumeTitle.GetComponent<SpriteRenderer>().color = color;
			color = this.mainMenuTitle.GetComponent<SpriteRenderer>().color;
			color.a = 0f;
			this.mainMenuTitle.GetComponent<SpriteRenderer>().color = color;
			this.backgroundPausedTitle.SetActive(false);
			this.mainMenuTitle.SetActive(false);
			this.resumeTitle.SetActive(false);
		}
		if (base.gameObject.tag == "endGameState")
		{
			this.showBanner.SetActive(true);
			// A time scale of 0.2 keeps the scene moving at one fifth speed behind the end screen.
			this.SlowDown();
			this.backgroundWinTitle.SetActive(true);
			this.mainMenuGameEndTitle.SetActive(true);
			color = this.backgroundPausedTitle.GetComponent<Renderer>().material.color;
			color.a = 0.25f;
			this.backgroundPausedTitle.GetComponent<Renderer>().material.color = color;
			this.lockedRed = false;
			this.lockedBlue = false;
			// Stats are updated once per win: fastestWin is replaced only by a strictly smaller
			// time, wins is incremented, and the flag is cleared so later frames skip this block.
			if (this.playerWon)
			{
				if (!(this.GetComponent<savedStatsScript>().fastestWin <= this.scoreTimer))
					this.GetComponent<savedStatsScript>().fastestWin = this.scoreTimer;
				this.GetComponent<savedStatsScript>().wins = this.GetComponent<savedStatsScript>().wins + 1;
				this.GetComponent<savedStatsScript>().SaveGame();
				this.playerWon = false;
			}
		}
		else
		{
			this.backgroundWinTitle.SetActive(false);
			this.mainMenuGameEndTitle.SetActive(false);
		}
		// GetKey is true for every frame the key is held, but the tag check means only the first
		// such frame in game changes anything.
		if (Input.GetKey(KeyCode.Escape) && base.gameObject.tag == "game")
		{
			base.gameObject.tag = "pauseState";
		}
		// GetKey on Mouse0 is true every frame the button is held, so a held click repeats the
		// raycast. Most menu branches below act only while delayScript.menuSwitchingTimer is not
		// above 0, and then call Reset and set switching.
		if (Input.GetKey(KeyCode.Mouse0))
		{
			Ray ray;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit rayHitPoint;
			rayHitPoint = default(RaycastHit);
			if (Physics.Raycast(ray, out rayHitPoint, 1000f))
			{
				// A hit on the background ends Update without acting on the click.
				if (rayHitPoint.collider.tag == "background")
				{
					return;
				}
				// Picking a colour in preGameState makes the clicked collider the Player and tags
				// the other colour as ai. It then switches to game and sets counting on
				// delayScript instead of switching.
				if (rayHitPoint.collider.tag == "red" && base.gameObject.tag == "preGameState")
				{
					this.lockedRed = true;
					rayHitPoint.collider.tag = "Player";
					this.blue.tag = "ai";
					base.gameObject.tag = "game";
					base.gameObject.GetComponent<delayScript>().Reset();
					base.gameObject.GetComponent<delayScript>().counting = true;
				}
				else if (rayHitPoint.collider.tag == "blue" && base.gameObject.tag == "preGameState")
				{
					this.lockedBlue = true;
					rayHitPoint.collider.tag = "Player";
					this.red.tag = "ai";
					base.gameObject.tag = "game";
					base.gameObject.GetComponent<delayScript>().Reset();
					base.gameObject.GetComponent<delayScript>().counting = true;
				}
				else if (rayHitPoint.collider.tag == "mainMenu")
				{
					this.Erase();
					base.gameObject.tag = "mainMenuState";
					this.ii += -1;
					base.gameObject.GetComponent<delayScript>().Reset();
					base.gameObject.GetComponent<delayScript>().switching = true;
				}
				else if (rayHitPoint.collider.tag == "resume")
				{
					base.gameObject.tag = "game";
					base.gameObject.GetComponent<delayScript>().Reset();
					base.gameObject.GetComponent<delayScript>().switching = true;
				}
				else
				{
					// singlePlay starts pre-game only once the logo has fully faded in. The return
					// skips the checks below.
					if (rayHitPoint.collider.tag == "singlePlay")
					{
						if (!(this.mainLogoTitle.GetComponent<SpriteRenderer>().color.a < 1f) && !(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							base.gameObject.tag = "preGameState";
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
							return;
						}
					}
					// This is a separate if from the singlePlay check, so a singlePlay hit that
					// fails its guard still falls through this chain without matching.
					if (rayHitPoint.collider.tag == "pauseButton")
					{
						if (base.gameObject.tag == "game" && !(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							base.gameObject.tag = "pauseState";
							Debug.Log("works");
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
						}
					}
					else if (rayHitPoint.collider.tag == "muteButton")
					{
						// Forwards the click as a Click message to the hit object's components.
						rayHitPoint.collider.SendMessage("Click");
					}
					else if (rayHitPoint.collider.tag == "helpButton")
					{
						if (!(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							this.helpMenu.SetActive(true);
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
						}
					}
					else if (rayHitPoint.collider.tag == "easy")
					{
						if (!(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							this.difficulty = 1;
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
						}
					}
					else if (rayHitPoint.collider.tag == "medium")
					{
						if (!(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							this.difficulty = 2;
							Debug.Log("works");
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
						}
					}
					else if (rayHitPoint.collider.tag == "hard")
					{
						if (!(base.gameObject.GetComponent<delayScript>().menuSwitchingTimer > 0f))
						{
							this.difficulty = 3;
							base.gameObject.GetComponent<delayScript>().Reset();
							base.gameObject.GetComponent<delayScript>().switching = true;
						}
					}
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.fontSkin;
		// Example: with three = 0.02 and adjustment3 = -0.002 on a 1920-wide screen, 1920 × 0.018
		// = 34.56, which the int cast truncates to 34.
		GUI.skin.label.fontSize = (int)(((float)Screen.width) * (this.three + this.adjustment3 / 1));
		if (base.gameObject.tag == "preGameState")
		{
			// The difficulty menu stays visible in pre-game until easy, medium or hard sets
			// difficulty above 0.
			if (this.difficulty == 0)
			{
				this.difficultyMenu.SetActive(true);
			}
			else
			{
				this.difficultyMenu.SetActive(false);
			}
		}
		if (base.gameObject.tag == "game")
		{
			// The label sits at fractions one and two of the screen size. F1 gives one decimal
			// place, so 12.34 s shows as "Time: 12.3".
			GUI.Label(new Rect(((float)Screen.width) * (this.one / 1), ((float)Screen.height) * (this.two / 1), 1000f, 1000f), "Time: " + this.scoreTimer.ToString("F1"));
		}
	}

	public virtual void Pause()
	{
		Time.timeScale = 0f;
	}

	public virtual void UnPause()
	{
		Time.timeScale = 1f;
	}

	public virtual void SlowDown()
	{
		Time.timeScale = 0.2f;
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so the interstitial stays active for one second of game
	/// time; at a time scale of 0.2 that is five real seconds.
	/// </summary>
	public virtual IEnumerator CallAd()
	{
		this.showInterstitial.SetActive(true);
		this.ii = 1;
		yield return new WaitForSeconds(1f);
		this.showInterstitial.SetActive(false);
	}

	/// <summary>
	/// Collects every object carrying one of the twelve spawn tags into spawns and destroys each
	/// one. Unity carries out Destroy at the end of the frame.
	/// </summary>
	public virtual void Erase()
	{
		List<GameObject> allSpawns = new List<GameObject>();
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn100"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn200"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn400"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn700"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn1000"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn_50"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn_150"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawn_500"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawnLeech"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawnShield"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawnReverse"));
		allSpawns.AddRange(GameObject.FindGameObjectsWithTag("spawnBad"));
		this.spawns = allSpawns.ToArray();
		foreach (GameObject spawn in this.spawns)
		{
			UnityEngine.Object.Destroy(spawn);
		}
	}

	public virtual void Main()
	{
	}
}
