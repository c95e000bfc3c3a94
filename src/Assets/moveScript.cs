/// <summary>
/// Moves one game piece each frame and draws its score. The piece is a mouse- or drag-controlled
/// player, an AI that chases tagged spawn objects, or a red/blue piece that drifts back to a
/// default spot. Update first turns one-shot flags into timers on the child pointStealScript and
/// the power textures, then reacts to the state tag on dungeonMaster (reset on the main menu, end
/// of game once score passes 3000), then moves the piece by its tag and controlType. The AI branch
/// counts down targetTimer and calls GetTarget, which can change feels, and SetDifficulty tunes its
/// speed and timing. Awake chooses screen-ratio offsets for the OnGUI score label, and
/// OnTriggerEnter plays a sound and a burst on pickups.
/// </summary>
[System.Serializable]
public class moveScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Mouse position in world space, refreshed every Update and used as the steering goal in both
	/// control types.
	/// </summary>
	public float positionX;
	public float positionY;
	public UnityEngine.Vector3 positionXYZ;
	/// <summary>
	/// 0 moves the piece straight toward the mouse; 1 uses the drag handle (mover) and hides or
	/// shows controller.
	/// </summary>
	public int controlType;
	/// <summary>
	/// True while the mouse button is held after a press that hit a collider tagged playerMove2;
	/// cleared on button release.
	/// </summary>
	public bool playerMove2;
	public UnityEngine.GameObject moveDirection;
	/// <summary>
	/// The grabbed handle; in controlType 1 it is read every frame, even before any press, so it
	/// must already be assigned.
	/// </summary>
	public UnityEngine.Transform mover;
	public UnityEngine.GameObject black;
	public UnityEngine.GameObject controller;
	/// <summary>
	/// Clamped to at least 0 each frame; once it exceeds 3000 the game is ended and the score is
	/// reset to 0.
	/// </summary>
	public int score;
	public UnityEngine.GameObject redWin;
	public UnityEngine.GameObject blueWin;
	/// <summary>
	/// These three are one-shot requests: Update copies each into the child pointStealScript with a
	/// timer and clears it in the same frame.
	/// </summary>
	public bool leeching;
	public bool shielded;
	public bool reversed;
	public UnityEngine.GameObject dungeonMaster;
	public UnityEngine.GameObject power1;
	public UnityEngine.GameObject power2;
	public UnityEngine.GameObject power3;
	/// <summary>
	/// One-shot requests to show the matching power texture with a timer of 10, 15 or 15; each is
	/// cleared once handled.
	/// </summary>
	public bool power1Bool;
	public bool power2Bool;
	public bool power3Bool;
	public UnityEngine.GUISkin fontSkin;
	/// <summary>
	/// one is set from the press position; two is the eased heading angle in degrees that rotates
	/// moveDirection's parent.
	/// </summary>
	public float one;
	public float two;
	public float three;
	public UnityEngine.GameObject burst;
	public UnityEngine.GameObject burstGold;
	public UnityEngine.GameObject burstBlack;
	/// <summary>
	/// Candidate targets rebuilt by each GetTarget call from several FindGameObjectsWithTag
	/// results.
	/// </summary>
	public UnityScript.Lang.Array spawns;
	public UnityEngine.Transform target;
	/// <summary>
	/// Counts down by frame time; when it reaches 0 or below the AI picks a new target and a new
	/// wander point.
	/// </summary>
	public float targetTimer;
	public UnityEngine.Vector3 randomMovement;
	/// <summary>
	/// Random wander point used when the AI has no target, drawn from x in [-7.99, 7.94] and y in
	/// [-3.65, 5.67].
	/// </summary>
	public float positionXai;
	public float positionYai;
	public AiFeels feels = AiFeels.neutral;
	/// <summary>
	/// Squared-distance limit for the nearest-spawn search; reset to 450 at the start of each
	/// GetTarget and lowered as closer spawns are found.
	/// </summary>
	public int distance = 450;
	public UnityEngine.RaycastHit[] hits;
	public UnityEngine.Transform defaultPosition;
	/// <summary>
	/// Seconds the aggresive mood lasts before falling back to neutral; reset to 10 when it
	/// expires.
	/// </summary>
	public float aggresionTimer = 10f;
	/// <summary>
	/// Copy of the player's score, refreshed each AI frame and compared with this piece's score
	/// when choosing moods.
	/// </summary>
	public float scoreEnemy;
	public UnityEngine.GameObject player;
	/// <summary>
	/// 0 means not yet read from controlScript; 1 to 3 select the presets in SetDifficulty.
	/// </summary>
	public int difficulty;
	public UnityEngine.GameObject difficultyTexture;
	public UnityEngine.GameObject difficultySpawn;
	public float aiSpeed = 15f;
	public float reactionTimeMin = 0.35f;
	public float reactionTimeMax = 1.2f;
	/// <summary>
	/// Target width/height ratios times 100; each is rounded in Awake so it can be compared with
	/// the rounded screen ratio.
	/// </summary>
	public float resolution1;
	public float resolution2;
	public float resolution3;
	public float resolution4;
	public float resolution5;
	public float resolutionCurrent;
	/// <summary>
	/// Offsets added to the score label's x fraction, y fraction and font-size fraction in OnGUI.
	/// </summary>
	public float adjustment1;
	public float adjustment2;
	public float adjustment3;
	
	/// <summary>
	/// Picks label offsets for the current screen shape. Width/height times 100 is rounded and
	/// matched exactly against the five presets: a 1920x1080 screen gives 177.78, which rounds to
	/// 178 and equals round(177.91667), so it takes the resolution3 branch. When no preset matches,
	/// the adjustments keep whatever values they already hold.
	/// </summary>
	public virtual void Awake()
	{
		difficulty = 0;
		resolution1 = UnityEngine.Mathf.Round(150f);
		resolution2 = UnityEngine.Mathf.Round(166.66667f);
		resolution3 = UnityEngine.Mathf.Round(177.91667f);
		resolution4 = UnityEngine.Mathf.Round(170.66667f);
		resolution5 = UnityEngine.Mathf.Round(160f);
		resolutionCurrent = UnityEngine.Mathf.Round(((float) UnityEngine.Screen.width + 0) / ((float) UnityEngine.Screen.height + 0) * 100f);
		// The red and blue sides use the same y and font offsets but different x offsets, because
		// their labels sit on opposite sides of the screen.
		if (this.name == "red")
		{
			if (resolutionCurrent == resolution1)
			{
				adjustment1 = -0.03f;
				adjustment2 = 0.004f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution2)
			{
				adjustment1 = 0.001f;
				adjustment2 = 0f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution3)
			{
				adjustment1 = 0.005f;
				adjustment2 = 0f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution4)
			{
				adjustment1 = 0f;
				adjustment2 = 0.002f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution5)
			{
				adjustment1 = -0.03f;
				adjustment2 = 0.003f;
				adjustment3 = 0f;
			}
		}
		else if (this.name == "blue")
		{
			if (resolutionCurrent == resolution1)
			{
				adjustment1 = 0.025f;
				adjustment2 = 0.005f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution2)
			{
				adjustment1 = 0.001f;
				adjustment2 = 0f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution3)
			{
				adjustment1 = 0.005f;
				adjustment2 = 0f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution4)
			{
				adjustment1 = 0f;
				adjustment2 = 0.002f;
				adjustment3 = 0f;
			}
			else if (resolutionCurrent == resolution5)
			{
				adjustment1 = 0.02f;
				adjustment2 = 0.003f;
				adjustment3 = 0f;
			}
		}
	}
	
	/// <summary>
	/// Runs every frame in a fixed order: AI setup, power-up flags, default-position drift, state
	/// tags, score limits, then movement by role. A later step sees the changes of an earlier one
	/// in the same frame.
	/// </summary>
	public virtual void Update()
	{
		if (this.tag == "ai")
		{
			// The player is looked up once by tag; its score is needed below to choose moods.
			if (this.player == null)
			{
				this.player = UnityEngine.GameObject.FindWithTag("Player");
			}
			this.scoreEnemy = this.player.GetComponent<moveScript>().score;
			// Runs when difficulty is still 0, so the preset is applied and the difficulty label
			// spawned once a nonzero level is read from controlScript.
			if (this.difficulty == 0)
			{
				this.difficulty = this.dungeonMaster.GetComponent<controlScript>().difficulty;
				this.SetDifficulty();
				this.difficultySpawn = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.difficultyTexture, new UnityEngine.Vector3(7.4f, -3.6f, -2.803f), this.difficultyTexture.transform.rotation);
				this.difficultySpawn.GetComponent<difficultyTextScript>().difficulty = this.difficulty;
			}
		}
		// Each flag is consumed in the frame it is seen, so setting it again restarts the
		// texture's timer.
		if (this.power1Bool == true)
		{
			this.power1.GetComponent<powerUpTextureScript>().timer = 10;
			this.power1.SetActive(true);
			this.power1Bool = false;
		}
		if (this.power2Bool == true)
		{
			this.power2.GetComponent<powerUpTextureScript>().timer = 15;
			this.power2.SetActive(true);
			this.power2Bool = false;
		}
		if (this.power3Bool == true)
		{
			this.power3.GetComponent<powerUpTextureScript>().timer = 15;
			this.power3.SetActive(true);
			this.power3Bool = false;
		}
		// The child pointStealScript holds the live effect state; these blocks only start it with
		// a fixed timer and clear the request.
		if (this.reversed == true)
		{
			this.gameObject.GetComponentInChildren<pointStealScript>().reversed = true;
			this.gameObject.GetComponentInChildren<pointStealScript>().reversedTimer = 10;
			this.reversed = false;
		}
		if (this.leeching == true)
		{
			this.gameObject.GetComponentInChildren<pointStealScript>().leeching = true;
			this.gameObject.GetComponentInChildren<pointStealScript>().leechTimer = 10;
			this.leeching = false;
		}
		if (this.shielded == true)
		{
			this.gameObject.GetComponentInChildren<pointStealScript>().shielded = true;
			this.gameObject.GetComponentInChildren<pointStealScript>().shieldTimer = 15;
			this.shielded = false;
		}
		// Pieces tagged red or blue glide back to defaultPosition at 10 units per second on each
		// axis separately.
		if (this.tag == "red" || this.tag == "blue")
		{
			UnityEngine.Vector3 position1 = this.transform.position;
			position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.defaultPosition.position.x, UnityEngine.Time.deltaTime * 10f);
			this.transform.position = position1;
			UnityEngine.Vector3 position2 = this.transform.position;
			position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.defaultPosition.position.y, UnityEngine.Time.deltaTime * 10f);
			this.transform.position = position2;
		}
		// On the main menu the score is held at 0 and this side's win banner is hidden every
		// frame.
		if (this.dungeonMaster.tag == "mainMenuState")
		{
			this.score = 0;
			if (this.name == "red")
				this.redWin.SetActive(false);
			else if (this.name == "blue")
				this.blueWin.SetActive(false);
		}
		// At game end the shield timer is forced below zero, and a redShield or blueShield name is
		// set back to red or blue so later name checks match.
		if (this.dungeonMaster.tag == "endGameState")
		{
			this.GetComponentInChildren<pointStealScript>().shieldTimer = -1;
			if (this.name == "redShield")
				this.name = "red";
			else if (this.name == "blueShield")
				this.name = "blue";
		}
		if (this.score < 0)
			this.score = 0;
		// Passing 3000 switches dungeonMaster to the end state. The win flag is set only for the
		// Player tag, the banner is chosen by name, and score goes back to 0 so this runs once.
		if (this.score > 3000)
		{
			this.dungeonMaster.tag = "endGameState";
			if (this.tag == "Player")
				this.dungeonMaster.GetComponent<controlScript>().playerWon = true;
			if (this.name == "red" || this.name == "redShield")
				this.redWin.SetActive(true);
			else if (this.name == "blue" || this.name == "blueShield")
				this.blueWin.SetActive(true);
			this.score = 0;
		}
		// The mouse is converted with the main camera each frame, whatever the control type.
		this.positionXYZ = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
		this.positionX = this.positionXYZ.x;
		this.positionY = this.positionXYZ.y;
		// The on-screen controller is shown only for drag control during play, and hidden for
		// mouse control or any menu, end or pause state.
		if (this.controlType == 1 && this.tag == "Player" && this.dungeonMaster.tag == "game")
			this.controller.SetActive(true);
		else if (this.controlType == 0 || this.dungeonMaster.tag == "mainMenuState" || this.dungeonMaster.tag == "endGameState" || this.dungeonMaster.tag == "pauseState")
			this.controller.SetActive(false);
		// Mouse control moves x and y toward the mouse separately at 29 units per second, so a
		// diagonal move can reach one axis before the other.
		if (this.tag == "Player" && this.controlType == 0)
		{
			UnityEngine.Vector3 position1 = this.transform.position;
			position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.positionX, UnityEngine.Time.deltaTime * 29f);
			this.transform.position = position1;
			UnityEngine.Vector3 position2 = this.transform.position;
			position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.positionY, UnityEngine.Time.deltaTime * 29f);
			this.transform.position = position2;
		}
		if (this.tag == "Player" && this.controlType == 1)
		{
			if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Mouse0))
				this.playerMove2 = false;
			UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
			UnityEngine.RaycastHit raycastHit = default(UnityEngine.RaycastHit);
			// A drag starts only on the frame the button goes down and the ray from the mouse hits
			// a collider tagged playerMove2; that collider becomes the mover handle.
			if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Mouse0) && UnityEngine.Physics.Raycast(ray, out raycastHit, float.PositiveInfinity) && raycastHit.collider.tag == "playerMove2")
			{
				this.mover = raycastHit.collider.transform;
				this.playerMove2 = true;
			}
			UnityEngine.Vector3 viewportPosition = UnityEngine.Camera.main.WorldToViewportPoint(this.transform.position);
			UnityEngine.Vector3 mouseViewport = default(UnityEngine.Vector3);
			// mouseViewport stays zero except on a press frame with no touches, so on other frames
			// one works out to (0 - 0.5) * 360 = -180.
			if (UnityEngine.Input.touchCount == 0 && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Mouse0))
			{
				mouseViewport = UnityEngine.Camera.main.ScreenToViewportPoint(UnityEngine.Input.mousePosition);
			}
			if (this.playerMove2 == true)
			{
				UnityEngine.Vector3 mousePosition = UnityEngine.Input.mousePosition;
				mousePosition.z = -2.5f;
				// z is set to -2.5 before conversion so the point lies at that depth. The handle's
				// parent then turns toward the mouse, with -90 degrees making its up axis point at
				// it.
				UnityEngine.Vector3 direction = UnityEngine.Camera.main.ScreenToWorldPoint(mousePosition) - this.mover.parent.transform.position;
				float angle = UnityEngine.Mathf.Atan2(direction.y, direction.x) * UnityEngine.Mathf.Rad2Deg;
				this.mover.parent.transform.rotation = UnityEngine.Quaternion.AngleAxis(angle - 90f, UnityEngine.Vector3.forward);
				// At 4000 degrees per second two catches up with the aim angle almost at once;
				// MoveTowardsAngle takes the short way round.
				this.two = UnityEngine.Mathf.MoveTowardsAngle(this.two, angle - 90f, UnityEngine.Time.deltaTime * 4000f);
				this.one = (mouseViewport.x - 0.5f) * 360f;
			}
			// Near a viewport edge (below 0.01 or above 0.99) the piece is snapped to a fixed
			// world coordinate on that side instead of leaving the view.
			if (viewportPosition.x <= 0.01f)
			{
				UnityEngine.Vector3 position = this.transform.position;
				position.x = -8.73f;
				this.transform.position = position;
			}
			else if (viewportPosition.x >= 0.99f)
			{
				UnityEngine.Vector3 position = this.transform.position;
				position.x = 8.9f;
				this.transform.position = position;
			}
			if (viewportPosition.y <= 0.01f)
			{
				UnityEngine.Vector3 position = this.transform.position;
				position.y = -3.87f;
				this.transform.position = position;
			}
			else if (viewportPosition.y >= 0.99f)
			{
				UnityEngine.Vector3 position = this.transform.position;
				position.y = 6f;
				this.transform.position = position;
			}
			// moveDirection hangs off a rotated parent, so turning the parent to two moves the
			// point the piece heads for below.
			this.moveDirection.transform.parent.rotation = UnityEngine.Quaternion.Euler(0f, 0f, this.two);
			if (this.playerMove2 == true)
			{
				UnityEngine.Vector3 position1 = this.transform.position;
				// Speed scales with the handle's distanceScript.distance: a distance of 2 gives 10
				// * 2 = 20 units per second per axis.
				position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.moveDirection.transform.position.x, UnityEngine.Time.deltaTime * 10f * this.mover.GetComponent<distanceScript>().distance);
				this.transform.position = position1;
				UnityEngine.Vector3 position2 = this.transform.position;
				position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.moveDirection.transform.position.y, UnityEngine.Time.deltaTime * 10f * this.mover.GetComponent<distanceScript>().distance);
				this.transform.position = position2;
			}
			if (this.playerMove2 == true)
			{
				// While dragging, the handle follows the mouse only while it is below y 1.61;
				// above that it stays where it is.
				if (this.mover.transform.position.y < 1.61f)
				{
					UnityEngine.Vector3 position1 = this.mover.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.mover.transform.position.x, this.positionX, UnityEngine.Time.deltaTime * 29f);
					this.mover.transform.position = position1;
					UnityEngine.Vector3 position2 = this.mover.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.mover.transform.position.y, this.positionY, UnityEngine.Time.deltaTime * 29f);
					this.mover.transform.position = position2;
				}
			}
			// After release the handle returns to its parent's position at 20 units per second per
			// axis.
			if (this.playerMove2 == false)
			{
				UnityEngine.Vector3 position1 = this.mover.transform.position;
				position1.x = UnityEngine.Mathf.MoveTowards(this.mover.transform.position.x, this.mover.parent.position.x, UnityEngine.Time.deltaTime * 20f);
				this.mover.transform.position = position1;
				UnityEngine.Vector3 position2 = this.mover.transform.position;
				position2.y = UnityEngine.Mathf.MoveTowards(this.mover.transform.position.y, this.mover.parent.position.y, UnityEngine.Time.deltaTime * 20f);
				this.mover.transform.position = position2;
			}
		}
		// Each mood block below runs in sequence. If GetTarget changes feels inside one block, a
		// later block for the new mood also runs in the same frame.
		if (this.tag == "ai")
		{
			this.targetTimer += UnityEngine.Time.deltaTime * -1f;
			if (this.feels == AiFeels.careful)
			{
				if (this.targetTimer <= 0f)
				{
					this.GetTarget();
					this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
					this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					this.targetTimer = UnityEngine.Random.Range(this.reactionTimeMin, this.reactionTimeMax);
				}
				if (this.target != null)
				{
					// When chasing a spawn100, the ray is cast toward the wander point, not the
					// target. Any spawn_50, spawn_150 or spawn_500 collider on that path triggers
					// a fresh GetTarget.
					if (this.target.tag == "spawn100")
					{
						// The ray's length is the distance to the wander point at z -1.43, so only
						// colliders between the piece and that point count.
						this.hits = UnityEngine.Physics.RaycastAll(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f) - this.transform.position, UnityEngine.Vector3.Distance(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f)));
						if (System.Array.Exists(this.hits, hit => hit.collider.tag == "spawn_50" || hit.collider.tag == "spawn_150" || hit.collider.tag == "spawn_500"))
							this.GetTarget();
					}
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.target.position.x, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.target.position.y, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position2;
				}
				else
				{
					// With no target, the AI wanders at 9 units per second and picks a new random
					// point whenever the straight path crosses a spawn_50, spawn_150 or spawn_500
					// collider.
					this.hits = UnityEngine.Physics.RaycastAll(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f) - this.transform.position, UnityEngine.Vector3.Distance(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f)));
					if (System.Array.Exists(this.hits, hit => hit.collider.tag == "spawn_50" || hit.collider.tag == "spawn_150" || hit.collider.tag == "spawn_500"))
					{
						this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
						this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					}
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.positionXai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.positionYai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position2;
				}
			}
			if (this.feels == AiFeels.neutral)
			{
				if (this.targetTimer <= 0f)
				{
					this.GetTarget();
					this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
					this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					this.targetTimer = UnityEngine.Random.Range(this.reactionTimeMin, this.reactionTimeMax);
				}
				if (this.target != null)
				{
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.target.position.x, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.target.position.y, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position2;
				}
				else
				{
					this.hits = UnityEngine.Physics.RaycastAll(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f) - this.transform.position, UnityEngine.Vector3.Distance(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f)));
					if (System.Array.Exists(this.hits, hit => hit.collider.tag == "spawn_50" || hit.collider.tag == "spawn_150" || hit.collider.tag == "spawn_500"))
					{
						this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
						this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					}
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.positionXai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.positionYai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position2;
				}
			}
			if (this.feels == AiFeels.aggresive)
			{
				// Aggresive lasts 10 seconds of frame time, then the mood returns to neutral with
				// the timer refilled.
				if (this.aggresionTimer > 0f)
				{
					this.aggresionTimer += UnityEngine.Time.deltaTime * -1f;
				}
				else
				{
					this.aggresionTimer = 10f;
					this.feels = AiFeels.neutral;
				}
				if (this.targetTimer <= 0f)
				{
					this.GetTarget();
					this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
					this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					// Aggresive reacts 0.13 seconds sooner: at difficulty 3 the new timer is drawn
					// from 0.17 to 1.07.
					this.targetTimer = UnityEngine.Random.Range(this.reactionTimeMin - 0.13f, this.reactionTimeMax - 0.13f);
				}
				if (this.target != null)
				{
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.target.position.x, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.target.position.y, UnityEngine.Time.deltaTime * this.aiSpeed);
					this.transform.position = position2;
				}
				else
				{
					this.hits = UnityEngine.Physics.RaycastAll(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f) - this.transform.position, UnityEngine.Vector3.Distance(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f)));
					if (System.Array.Exists(this.hits, hit => hit.collider.tag == "spawn_50" || hit.collider.tag == "spawn_150" || hit.collider.tag == "spawn_500"))
					{
						this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
						this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
					}
					UnityEngine.Vector3 position1 = this.transform.position;
					position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.positionXai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position1;
					UnityEngine.Vector3 position2 = this.transform.position;
					position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.positionYai, UnityEngine.Time.deltaTime * 9f);
					this.transform.position = position2;
				}
			}
			// Every branch after this is for the excited mood only.
			if (this.feels != AiFeels.excited)
				return;
			// Excited ends once this piece's score catches up with the player's, or when it is not
			// leeching and is not heading for a spawnLeech.
			if (this.score >= this.scoreEnemy)
				this.feels = AiFeels.neutral;
			if (!this.GetComponentInChildren<pointStealScript>().leeching && (this.target == null || this.target.tag != "spawnLeech"))
				this.feels = AiFeels.neutral;
			if (this.targetTimer <= 0f)
			{
				this.GetTarget();
				this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
				this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
				// Excited uses the shortest window: at difficulty 2 the timer is drawn from 0.4 to
				// 0.8 seconds.
				this.targetTimer = UnityEngine.Random.Range(this.reactionTimeMin - 0.2f, this.reactionTimeMax - 0.5f);
			}
			if (this.target != null)
			{
				UnityEngine.Vector3 position1 = this.transform.position;
				position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.target.position.x, UnityEngine.Time.deltaTime * this.aiSpeed);
				this.transform.position = position1;
				UnityEngine.Vector3 position2 = this.transform.position;
				position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.target.position.y, UnityEngine.Time.deltaTime * this.aiSpeed);
				this.transform.position = position2;
			}
			else
			{
				this.hits = UnityEngine.Physics.RaycastAll(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f) - this.transform.position, UnityEngine.Vector3.Distance(this.transform.position, new UnityEngine.Vector3(this.positionXai, this.positionYai, -1.43f)));
				if (System.Array.Exists(this.hits, hit => hit.collider.tag == "spawn_50" || hit.collider.tag == "spawn_150" || hit.collider.tag == "spawn_500"))
				{
					this.positionYai = UnityEngine.Random.Range(-3.65f, 5.67f);
					this.positionXai = UnityEngine.Random.Range(-7.99f, 7.94f);
				}
				UnityEngine.Vector3 position1 = this.transform.position;
				position1.x = UnityEngine.Mathf.MoveTowards(this.transform.position.x, this.positionXai, UnityEngine.Time.deltaTime * 9f);
				this.transform.position = position1;
				UnityEngine.Vector3 position2 = this.transform.position;
				position2.y = UnityEngine.Mathf.MoveTowards(this.transform.position.y, this.positionYai, UnityEngine.Time.deltaTime * 9f);
				this.transform.position = position2;
			}
		}
	}
	
	/// <summary>
	/// Chooses target from the current spawn objects. The rule depends on whether the child
	/// pointStealScript is reversed, then on whether the mood is excited. If nothing qualifies,
	/// target keeps its previous value.
	/// </summary>
	public virtual void GetTarget()
	{
		this.spawns = (UnityScript.Lang.Array) Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), UnityEngine.GameObject.FindGameObjectsWithTag("spawn100"), UnityEngine.GameObject.FindGameObjectsWithTag("spawn200")), UnityEngine.GameObject.FindGameObjectsWithTag("spawn400")), UnityEngine.GameObject.FindGameObjectsWithTag("spawn700")), UnityEngine.GameObject.FindGameObjectsWithTag("spawn1000")), UnityEngine.GameObject.FindGameObjectsWithTag("spawnShield")), UnityEngine.GameObject.FindGameObjectsWithTag("spawnLeech"));
		// 450 is the largest squared distance accepted. Each closer hit lowers it, truncated to
		// int: a spawn at squared distance 20.7 becomes the target and sets the limit to 20.
		this.distance = 450;
		// While reversed, only spawn_50, spawn_150, spawn_500 and spawnLeech objects are
		// considered, and the nearest within the limit wins.
		if (this.GetComponentInChildren<pointStealScript>().reversed == true)
		{
			this.spawns = (UnityScript.Lang.Array) Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(UnityEngine.GameObject), UnityEngine.GameObject.FindGameObjectsWithTag("spawn_50"), UnityEngine.GameObject.FindGameObjectsWithTag("spawn_150")), UnityEngine.GameObject.FindGameObjectsWithTag("spawn_500")), UnityEngine.GameObject.FindGameObjectsWithTag("spawnLeech"));
			foreach (UnityEngine.GameObject spawn in this.spawns)
			{
				UnityEngine.Vector3 diff = spawn.transform.position - this.transform.position;
				float sqrMagnitude = diff.sqrMagnitude;
				if (sqrMagnitude < this.distance)
				{
					this.target = spawn.transform;
					this.distance = (int) sqrMagnitude;
				}
			}
		}
		else if (this.feels == AiFeels.excited)
		{
			// The first spawn1000 or spawn700 in array order wins and stops the loop; every other
			// spawn checked before it points target at the player.
			foreach (UnityEngine.GameObject spawn in this.spawns)
			{
				if (spawn.tag == "spawn1000" || spawn.tag == "spawn700")
				{
					this.target = spawn.transform;
					break;
				}
				else
					this.target = this.player.transform;
			}
		}
		else
		{
			foreach (UnityEngine.GameObject spawn in this.spawns)
			{
				// A spawnLeech is chased when the player leads by more than 500 points: with score
				// 1200 and scoreEnemy 1800, 1700 < 1800 so feels becomes excited.
				if (spawn.tag == "spawnLeech" && this.score + 500 < this.scoreEnemy)
				{
					this.target = spawn.transform;
					this.feels = AiFeels.excited;
				}
				// High-value spawns are taken at any distance and set the aggresive mood. Later
				// spawns in the array can still overwrite target, so the final choice depends on
				// array order.
				if (spawn.tag == "spawn1000" || spawn.tag == "spawn700" || spawn.tag == "spawn400")
				{
					this.target = spawn.transform;
					this.feels = AiFeels.aggresive;
				}
				else
				{
					UnityEngine.Vector3 diff = spawn.transform.position - this.transform.position;
					float sqrMagnitude = diff.sqrMagnitude;
					if (sqrMagnitude < this.distance)
					{
						this.target = spawn.transform;
						this.distance = (int) sqrMagnitude;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Draws this piece's score as "score/3000" only during play, with font size and position set
	/// as fractions of the screen plus the offsets from Awake.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.dungeonMaster.tag != "game")
			return;
		UnityEngine.GUI.skin = this.fontSkin;
		// Font size is screen width times (0.04 + adjustment3): 1920 * 0.04 = 76.8, truncated to
		// 76.
		UnityEngine.GUI.skin.label.fontSize = (int) ((float) UnityEngine.Screen.width * (0.04f + this.adjustment3 / 1f));
		// Red's label starts at x = width * (0.045 + adjustment1): on 1920x1080 with adjustment1
		// 0.005, that gives 0.05 * 1920 = 96 and y = 0.003 * 1080 = 3.24.
		if (this.name == "red" || this.name == "redShield")
			UnityEngine.GUI.Label(new UnityEngine.Rect((float) UnityEngine.Screen.width * (0.045f + this.adjustment1 / 1f), (float) UnityEngine.Screen.height * (0.003f + this.adjustment2 / 1f), 10000f, 10000f), string.Empty + this.score + "/3000");
		// Objects whose name matches neither side's names draw nothing more; blue's label sits at
		// 0.628 of the width, which is 1215 on the same screen with its offset.
		if (this.name != "blue" && this.name != "blueShield")
			return;
		UnityEngine.GUI.Label(new UnityEngine.Rect((float) UnityEngine.Screen.width * (0.628f + this.adjustment1 / 1f), (float) UnityEngine.Screen.height * (0.015f + this.adjustment2 / 1f), 10000f, 10000f), string.Empty + this.score + "/3000");
	}
	
	/// <summary>
	/// Levels 1 to 3 set slower to faster speed and shorter reaction windows. Any other value
	/// returns early, leaving the current speed and timings.
	/// </summary>
	public virtual void SetDifficulty()
	{
		if (this.difficulty == 1)
		{
			this.aiSpeed = 9f;
			this.reactionTimeMin = 0.8f;
			this.reactionTimeMax = 1.6f;
		}
		else if (this.difficulty == 2)
		{
			this.aiSpeed = 12f;
			this.reactionTimeMin = 0.6f;
			this.reactionTimeMax = 1.3f;
		}
		else
		{
			if (this.difficulty != 3)
				return;
			this.aiSpeed = 15f;
			this.reactionTimeMin = 0.3f;
			this.reactionTimeMax = 1.2f;
		}
	}
	
	/// <summary>
	/// Each pickup tag restarts the piece's AudioSource with a role-specific pitch and spawns a
	/// burst prefab at the piece's x and y, at z 2.11. Other tags do nothing here.
	/// </summary>
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "spawn100")
		{
			if (this.tag == "Player")
				this.GetComponent<UnityEngine.AudioSource>().pitch = 0.7f;
			else if (this.tag == "ai")
				this.GetComponent<UnityEngine.AudioSource>().pitch = 0.5f;
			// Rewinding to 0 before Play makes quick repeated pickups restart the sound from the
			// start.
			this.GetComponent<UnityEngine.AudioSource>().time = 0.0f;
			this.GetComponent<UnityEngine.AudioSource>().Play();
			UnityEngine.Object.Instantiate(this.burst, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, 2.11f), this.burst.transform.rotation);
		}
		if (other.tag == "spawn1000")
		{
			if (this.tag == "Player")
				this.GetComponent<UnityEngine.AudioSource>().pitch = 0.7f;
			else if (this.tag == "ai")
				this.GetComponent<UnityEngine.AudioSource>().pitch = 0.5f;
			this.GetComponent<UnityEngine.AudioSource>().time = 0.0f;
			this.GetComponent<UnityEngine.AudioSource>().Play();
			UnityEngine.Object.Instantiate(this.burstGold, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, 2.11f), this.burstGold.transform.rotation);
		}
		// spawn_50 uses the black burst, a negative pitch and a start offset of 0.182 seconds.
		if (other.tag != "spawn_50")
			return;
		if (this.tag == "Player")
			this.GetComponent<UnityEngine.AudioSource>().pitch = -0.8f;
		else if (this.tag == "ai")
			this.GetComponent<UnityEngine.AudioSource>().pitch = -0.9f;
		this.GetComponent<UnityEngine.AudioSource>().time = 0.182f;
		this.GetComponent<UnityEngine.AudioSource>().Play();
		UnityEngine.Object.Instantiate(this.burstBlack, new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, 2.11f), this.burstBlack.transform.rotation);
	}
	
	public virtual void Main()
	{
	}
	
	public moveScript()
	{
	}
}
