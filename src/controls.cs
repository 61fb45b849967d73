using UnityEngine;

public class controls : MonoBehaviour {

	/// <summary>
	/// Apart from the empty checks in Start and look, this flag only stops bob from writing the
	/// camera's localPosition.
	/// </summary>
	public bool oculusTime = false;
	/// <summary>
	/// While true, Update pushes the transform down 20 units per second and runs the paused branch
	/// instead of any control logic.
	/// </summary>
	public bool blackHole = false;

	public Transform gunParent;

	public AudioClip[] doxyMoans;

	public Transform ASSAULT;
	public Transform ANKH;
	public Transform GOLDHEART;
	public Transform HOTFEET;
	public Transform RUNNER;
	public Transform SLOWMO;
	public Transform SUPERCHARGE;
	public Transform DICE;
	public Transform GOLDSCISSORS;
	public Transform WILDCARD;

	public GameObject shottyPickup;
	public GameObject m14Pickup;
	public GameObject crossbowPickup;
	public GameObject gileadPickup;
	public GameObject nadeLauncherPickup;
	public GameObject sicklePickup;
	public GameObject rocketPickup;
	public GameObject tridentPickup;
	public GameObject laserShottyPickup;
	public GameObject flakCannonPickup;
	public GameObject recoilPickup;
	public GameObject blowfishgunPickup;
	public GameObject laserriflePickup;
	public GameObject tenchiswordPickup;
	public GameObject hanzPistolPickup;
	public GameObject cannonPickup;
	public GameObject blackHolePickup;
	
	public Transform blowfishIcon;
	public Transform laserrifleIcon;
	public Transform tenchiswordIcon;
	public Transform hanzPistolIcon;
	public Transform cannonIcon;
	public Transform blackHoleIcon;
	public Transform recoilIcon;
	
	public string character = "NULL";
	
	public float speed = 9f;
	public float jumpHeight = 10f;
	
	/// <summary>
	/// Multiplier applied, together with rageyness, to the base damage of every spawned projectile.
	/// Assault doubles it and its revert halves it, and Update adds tearBoost only around the fire
	/// calls.
	/// </summary>
	public float damage = 1.0f;
	/// <summary>
	/// Scales how fast the weapon cooldowns drain and how fast charges build. For example, the
	/// shotgun's 0.75 cooldown lasts 0.375 s at a rateOfFire of 2.
	/// </summary>
	public float rateOfFire = 1.0f;
	
	/// <summary>
	/// Chooses whether Update fires and shows the gun named in myGun (true) or the one in myAltGun
	/// (false).
	/// </summary>
	public bool usingMain = true;
	
	/// <summary>
	/// Compared as an exact string in Update, changeWeapon and the swap code. A name matching none
	/// of the branches shows and fires nothing.
	/// </summary>
	public string myGun = "Grenade Launcher";
	/// <summary>
	/// Empty means there is no alt gun, and the swap button is then ignored.
	/// </summary>
	public string myAltGun = string.Empty;
	
	/// <summary>
	/// While kamikaze is set, Update copies bombs into myHealth.armor each frame and takes lost
	/// health out of bombs, so this count also works as the player's hit points.
	/// </summary>
	public int bombs = 1;
	public int level = 1;
	
	/// <summary>
	/// Ammunition for every alt gun except the cannon's separate timer. It is clamped to
	/// maxSuperCharge unless bottleOpener is set, and lefthand sets it to 100 every frame.
	/// </summary>
	public float superCharge = 0.0f;
	public float maxSuperCharge = 100.0f;
	
	public TextMesh super;
	
	public TextMesh power;
	
	public bool bubbleGum = false;
	public bool kissOfDeath = false;
	public bool lightningBolt = false;
	public bool powderKeg = false;
	public bool spinach = false;
	public bool springShoes = false;
	public bool wingedFoot = false;
	public bool anchor = false;
	public bool horseShoe = false;
	public bool rum = false;
	public bool scissors = false;
	public bool blowfish = false;
	public bool magnet = false;
	public bool poisonBombs = false;
	public bool triggerFinger = false;
	public bool flipFlops = false;
	public bool megaBullets = false;
	public bool adderol = false;
	public bool shieldLover = false;
	public bool greenscurse = false;
	public bool lighthouse = false;
	public bool starfish = false;
	public bool almanac = false;
	
	public bool vitaminc = false;
	public bool gaangussoul = false;
	public bool ironheart = false;
	public bool cherrybomb = false;
	public bool cannonBall = false;
	public bool seaLegs = false;
	public bool miniMush = false;
	public bool sail = false;
	public bool fool = false;
	public bool piracy = false;
	public bool angelwings = false;
	public bool canobeans = false;
	public bool pieceoeight = false;
	public bool led = false;
	public bool exoskeleton = false;
	public bool navaltraining = false;
	public bool zenfocus = false;
	public bool rabitfoot = false;
	public bool teslacoil = false;
	public bool superboost = false;
	public bool dingy = false;
	public bool beard = false;
	public bool bloodydoubloon = false;
	public bool rage = false;
	public bool chain = false;
	public bool tearstone = false;
	public bool blastshield = false;
	public bool ghost = false;
	public bool oilcan = false;
	public bool davyjones = false;
	public bool hook = false;
	public bool propeller = false;
	public bool doxy = false;
	public bool lefthand = false;
	public bool keg = false;
	public bool oar = false;
	public bool halo = false;
	public bool bottleOpener = false;
	public bool flipper = false;
	public bool mario = false;
	public bool sandShark = false;
	public bool chosenOne = false;
	public bool hanzChainsaws = false;
	public bool kamikaze = false;
	public bool eyePatch = false;
	public bool eyeofDubbbz = false;
	public bool coinOfate = false;
	public bool evilEye = false;
	public bool vampire = false;
	
	public int totalItems = 0;

	/// <summary>
	/// Added to damage for every projectile. It decays by 0.025 per second and is forced to 0 each
	/// frame while rage is false.
	/// </summary>
	public float rageyness = 0.0f;
	/// <summary>
	/// Set each frame from the tearstone rule in Update, and only applied to damage during the fire
	/// step.
	/// </summary>
	public float tearBoost = 0.0f;
	/// <summary>
	/// Copied onto every projectile's poison field. Launched grenades add 2 to it under
	/// poisonBombs, while thrown bombs take only a flat +1.
	/// </summary>
	public float poisonDamage = 0.0f;

	public bool blubber = false;
	public bool skull = false;
	public bool wings = false;
	public bool coat = false;
	public bool scream = false;
	public bool fangs = false;
	public bool tentacles = false;
	public bool harp = false;
	public bool snailShell = false;
	public bool hull = false;
	public bool turtleShell = false;
	public bool sawfish = false;
	public bool knife = false;
	
	/// <summary>
	/// Integer copies of the health component's values. Update writes them back, so fractional
	/// health is cut off each frame, for example 2.5 becomes 2.
	/// </summary>
	public int health;
	public int armor;
	public int money;

	public TextMesh hlth;
	public TextMesh armr;
	public TextMesh bmbs;
	public TextMesh mny;
	
	private float jumpBoost;

	private CharacterController controller;

	private Transform myTransform;
	private Vector3 moveDirection = new Vector3(0, 0, 0);
	
	public GameObject cam;

	private Transform cameraTransform;

	private health myHealth;

	/// <summary>
	/// Sum of currentHealth and armor at the end of the previous alive frame. Any drop below it
	/// this frame counts as taking damage.
	/// </summary>
	private float lastHealth;
	
	/// <summary>
	/// Latch so the lighthouse gives its 3 armor only once each time health drops below 2.
	/// </summary>
	private bool canLighthouse = true;

	public bool drawcrosshair = true;

	private menuScript menu;
	
	private string msg;
	
	public RenderTexture mapTex;
	public Texture crosshair;
	
	/// <summary>
	/// Either 1 or -1. It flips on each jump while gaangussoul is set and multiplies strafe input,
	/// look input, gravity and the ground ray direction.
	/// </summary>
	int invertGrav = 1;
	float gravitySpeed = 20;
	
	/// <summary>
	/// Name of the powerup held and not yet used. The literal string "NULL" means none, and both
	/// this and usedPowerup are compared against it.
	/// </summary>
	public string currentPowerup = "NULL";
	/// <summary>
	/// The powerup whose cooldown is running. When the cooldown ends, the revert block in powerup
	/// reads it to undo the doubled stats.
	/// </summary>
	public string usedPowerup = "NULL";
	/// <summary>
	/// True once the active powerup's effects have been undone. It keeps the revert block from
	/// halving stats more than once.
	/// </summary>
	bool shutoff = true;

	private Transform oculusMainCamera;
	
	public bool shakeScreen = true;
	
	/// <summary>
	/// The first vampire drain comes after 15 s. After that, Update resets this to 5, so health is
	/// lost every 5 s.
	/// </summary>
	float vampireCountdown = 15f;

	/// <summary>
	/// Each damage event under kamikaze costs 2 * loop extra bombs.
	/// </summary>
	public int loop;
	
	/// <summary>
	/// Achievement trackers. Room and floor flags are cleared by the public start methods, set by
	/// damage detection in screenShake or by the buttons read in Update, and read by the matching
	/// end methods.
	/// </summary>
	bool damagedInRoom = false;
	bool firedInRoom = false;
	bool usedNonMele = false;
	/// <summary>
	/// Counts consecutive floors on which usedNonMele stayed false. A floor where it was set resets
	/// the count to 0.
	/// </summary>
	int nonMeleFloors = 0;
	bool jumpedOnFloor = false;
	bool damagedOnFloor = false;
	bool dhaliaDamge = false;
	
	public bool spentMoney = false;
	public bool takenItems = false;
	
	void OnGUI(){
		// The crosshair is a 4×4 texture whose top-left corner sits at the screen center. It is
		// hidden while eyePatch is set or the menu is paused.
		if(drawcrosshair == true && eyePatch == false && menu.paused == false){
			GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2, 4, 4), crosshair);
		}
		
		// msg is cleared and rebuilt by Update's pickup raycast, so this label only shows text
		// while the player looks at a tagged object within 3 units.
		GUI.Label (new Rect ((Screen.width/2)-75, (Screen.height/2), 300, 50), msg);
	}
	
	/// <summary>
	/// Depends on scene objects named "Menu" and "Map Player" and on the cam field being assigned;
	/// GameObject.Find returns null for a missing name, and the calls below then throw.
	/// </summary>
	void Start ()
	{
		hasTrident = true;
		gravityRoll = Quaternion.identity;
		GameObject.Find("Menu").GetComponent<menuScript>().loadOptions();
		controller = GetComponent<CharacterController>();
		myTransform = transform;
		if(oculusTime){
		}
		cameraTransform = cam.transform;
		
		// Points the map marker's follow target at the camera, so the map tracks where the player
		// looks from.
		GameObject.Find("Map Player").GetComponent<followWithoutY>().target = cameraTransform;

		myHealth = GetComponent<health>();
		
		msg = " ";
		
		menu = GameObject.Find("Menu").GetComponent<menuScript>();
	}
	
	/// <summary>
	/// Clears the room flags. screenShake sets damagedInRoom when health drops, and Update sets
	/// firedInRoom on Fire or Bomb.
	/// </summary>
	public void roomStart(){
		damagedInRoom = false;
		firedInRoom = false;
	}
	
	/// <summary>
	/// Only ever sets achievement flags to true, so calling it twice or out of order cannot take
	/// one away.
	/// </summary>
	public void roomEnd(){
		if(!damagedInRoom)	GameObject.Find("Achievements").GetComponent<achievementData>().goodStart = true;
		if(!firedInRoom)	GameObject.Find("Achievements").GetComponent<achievementData>().pacifist = true;
	}
	
	public void floorStart(){
		jumpedOnFloor = false;
		damagedOnFloor = false;
		usedNonMele = false;
	}
	
	/// <summary>
	/// usedNonMele is set by projectile spawns, the laser shotgun charge and thrown bombs. It is
	/// not set by the trident or sickle pokes, the sword, the recoil rifle or the black hole gun.
	/// For example, four such floors in a row give heavyHitter, and one ranged floor in between
	/// resets the count.
	/// </summary>
	public void floorEnd(){
		if(!damagedOnFloor)	GameObject.Find("Achievements").GetComponent<achievementData>().untouchable = true;
		if(!jumpedOnFloor)	GameObject.Find("Achievements").GetComponent<achievementData>().bottomFeeder = true;
		if(!usedNonMele){
			nonMeleFloors++;
			if(nonMeleFloors >= 4)	GameObject.Find("Achievements").GetComponent<achievementData>().heavyHitter = true;
		}
		else		nonMeleFloors = 0;
	}
	
	/// <summary>
	/// Clears the damage flag for a fight bracketed by this method and endDhalia. screenShake sets
	/// it when health drops.
	/// </summary>
	public void startDhalia(){
		dhaliaDamge = false;
	}
	
	public void endDhalia(){
		if(!dhaliaDamge)	GameObject.Find("Achievements").GetComponent<achievementData>().tooEasy = true;
	}
	
	/// <summary>
	/// Shake strength. Weapons and damage set it, and it drains at 4 per second, so a hit's 1.5
	/// lasts 0.375 s.
	/// </summary>
	float shakyNess = 0;
	
	Vector3 camShake = Vector3.zero;
	Vector3 camshakeDest = Vector3.zero;
	
	/// <summary>
	/// Must run before lastHealth is updated at the end of Update, because it compares the current
	/// health plus armor against last frame's total.
	/// </summary>
	private void screenShake(){
		if(myHealth.currentHealth + myHealth.armor < lastHealth){
			shakyNess = 1.5f;
			damagedInRoom = true;
			damagedOnFloor = true;
			dhaliaDamge = true;
		}
		
		// Runs on any change to the total, healing included, while armor is higher than health.
		if(myHealth.currentHealth + myHealth.armor != lastHealth && myHealth.armor > myHealth.currentHealth){
			GameObject.Find("Achievements").GetComponent<achievementData>().padded = true;
		}
		
		// A new random target is picked only once the offset is within 0.1 of the previous one. If
		// the offset is still farther away and shakeScreen is on, the else branch resets the
		// target to zero.
		if(shakyNess > 0 && (camshakeDest - camShake).magnitude < 0.1f){
			if(shakeScreen){
				// Radius is 1.25 times the strength, for example 1.875 for a hit's 1.5. z is
				// dropped in camera space before the offset is turned into a world direction.
				camshakeDest = Random.onUnitSphere * shakyNess * 1.25f;
				camshakeDest.z = 0;
				camshakeDest = cameraTransform.TransformDirection(camshakeDest);
			}
		}
		else if(shakeScreen){
			camshakeDest = new Vector3(0,0,0);
		}
		
		// Vector3.Lerp clamps t to 1, and 150 * deltaTime reaches 1 at any frame time of 1/150 s
		// or longer, so the offset usually lands on its target in the same frame.
		camShake = Vector3.Lerp(camShake, camshakeDest, Time.deltaTime * 150.0f);
		
		shakyNess -= Time.deltaTime * 4;
		
		if (shakyNess < 0)	shakyNess = 0;
	}
	
	public GameObject hurtExplosion;
	
	/// <summary>
	/// Burst of camera-relative movement from a double tap. move turns it with the camera and it
	/// decays at a Lerp rate of 5 per second.
	/// </summary>
	Vector3 dash = new Vector3(0, 0, 0);
	
	float lastTapFwdTime = 0f;
	float lastTapBakTime = 0f;
	float lastTapRitTime = 0f;
	float lastTapLefTime = 0f;
	
	bool fwdMoving = false;
	bool bakMoving = false;
	bool lefMoving = false;
	bool ritMoving = false;
	
	/// <summary>
	/// Armed by a first tap in that direction and cleared once 0.25 s pass without a second tap.
	/// </summary>
	bool tapFwdToRun = false;
	bool tapRitToRun = false;
	bool tapLefToRun = false;
	bool tapBakToRun = false;

	/// <summary>
	/// Detects a double tap on each of four directions with a rising-edge latch per direction. For
	/// example, forward pressed at t = 1.00 arms tapFwdToRun, release clears fwdMoving, and a
	/// second press at t = 1.20 (within 0.25 s) sets dash to (0, 0, 5); a second press at t = 1.30
	/// would only arm it again.
	/// </summary>
	private void executeDash(){
		// forwardInput is the forward axis and sideInput the sideways one, each with its gamepad axis as in move().
		var forwardInput = Input.GetAxisRaw("Walk forward/backward") - Input.GetAxis("Gamepad forward/backward");
		var sideInput = Input.GetAxisRaw("Strafe left/right") + Input.GetAxis("Gamepad left/right");
		
		if (Time.time > lastTapFwdTime + 0.25f){
			tapFwdToRun = false;
		}
		// No new dash starts until the last one has decayed below 0.1. Falling from 5 at a rate of
		// 5 per second takes about 0.8 s.
		if(dash.magnitude < 0.1f){
			if(forwardInput > 0 && fwdMoving == false){
				fwdMoving = true;
				lastTapFwdTime = Time.time;
				if (tapFwdToRun){
					dash = new Vector3(0, 0, 5);
				}
				else tapFwdToRun = true;
			}
			// Waiting for the axis to return to exactly zero makes holding the key count as one
			// tap, not a new one each frame.
			if(forwardInput == 0)		fwdMoving = false;
		}
		
		if (Time.time > lastTapBakTime + 0.25f){
			tapBakToRun = false;
		}
		
		if(dash.magnitude < 0.1f){
			if(forwardInput < 0 && bakMoving == false){
				bakMoving = true;
				lastTapBakTime = Time.time;
				if (tapBakToRun){
					dash = new Vector3(0, 0, -5);
				}
				else tapBakToRun = true;
			}
			if(forwardInput == 0)		bakMoving = false;
		}
		
		if (Time.time > lastTapRitTime + 0.25f){
			tapRitToRun = false;
		}
		
		if(dash.magnitude < 0.1f){
			if(sideInput > 0 && ritMoving == false){
				ritMoving = true;
				lastTapRitTime = Time.time;
				if (tapRitToRun){
					dash = new Vector3(5, 0, 0);
				}
				else tapRitToRun = true;
			}
			if(sideInput == 0)		ritMoving = false;
		}
		
		if (Time.time > lastTapLefTime + 0.25f){
			tapLefToRun = false;
		}
		
		if(dash.magnitude < 0.1f){
			if(sideInput < 0 && lefMoving == false){
				lefMoving = true;
				lastTapLefTime = Time.time;
				if (tapLefToRun){
					dash = new Vector3(-5, 0, 0);
				}
				else tapLefToRun = true;
			}
			if(sideInput == 0)		lefMoving = false;
		}
	}
	
	/// <summary>
	/// Layers hit by the 1.5-unit ground ray in move. Surfaces outside it count as ground only
	/// through controller.isGrounded.
	/// </summary>
	public LayerMask jumpCheckMask;
	
	float inputX;
	float inputY;
	
	bool doubleJump = false;
	
	float gravity;
	float bunnyhop = 0;
	bool grounded;
	
	/// <summary>
	/// Camera roll that eases between 0° and 180° to follow invertGrav. move multiplies it in after
	/// yaw and pitch.
	/// </summary>
	Quaternion gravityRoll = Quaternion.identity;
	
	/// <summary>
	/// Float budget for the oar. A jump sets it to jumpHeight, and while Jump is held it drains at
	/// 35 per second and holds vertical speed at 7. With jumpHeight 10 that lasts about 0.29 s.
	/// </summary>
	float jumpHeld = 0;
	
	/// <summary>
	/// Allows one downward slam per jump: a jump arms it while mario is set, and an airborne press
	/// spends it.
	/// </summary>
	bool canMario = false;
	bool canGhost = false;
	
	/// <summary>
	/// Extra velocity from the recoil rifle, added in move and decayed at a Lerp rate of 5 per
	/// second.
	/// </summary>
	Vector3 knockback;
	
	public bool icefloor = false;
	
	/// <summary>
	/// Builds this frame's velocity. It takes the clamped input, merges the dash, rotates by yaw
	/// only, scales by speed plus bunnyhop, then rebuilds vertical speed from controller.velocity.y
	/// with jumps and gravity before calling controller.Move. It needs xQuaternion and yQuaternion
	/// from look, which Update calls just before it.
	/// </summary>
	private void move(){
		if(icefloor){
			// On ice the input eases toward the stick at 3 per second instead of following it, so
			// at 60 fps it moves 5% of the gap each frame and the player slides.
			inputX = Mathf.Lerp(inputX, Input.GetAxis("Strafe left/right") + Input.GetAxis("Gamepad left/right"), Time.deltaTime * 3);
			if(inputX > 1)		inputX = 1;
			if(inputX < -1)		inputX = -1;
			
			inputY = Mathf.Lerp(inputY, Input.GetAxis("Walk forward/backward") - Input.GetAxis("Gamepad forward/backward"), Time.deltaTime * 3);
			if(inputY > 1)		inputY = 1;
			if(inputY < -1)		inputY = -1;
		}
		else{
			// Keyboard and gamepad axes are added, so the sum can reach 2. The clamps keep
			// diagonal or doubled input from going faster.
			inputX = Input.GetAxis("Strafe left/right") + Input.GetAxis("Gamepad left/right");
			if(inputX > 1)		inputX = 1;
			if(inputX < -1)		inputX = -1;
			
			inputY = Input.GetAxis("Walk forward/backward") - Input.GetAxis("Gamepad forward/backward");
			if(inputY > 1)		inputY = 1;
			if(inputY < -1)		inputY = -1;
		}
		
		if (chosenOne){
			executeDash();
		}
		
		// Strafe is mirrored while gravity is inverted, to match the camera rolled by 180°.
		moveDirection = new Vector3(inputX * invertGrav, 0, inputY);
		
		// A dash larger than the input replaces it, so the burst is not cut down by steering.
		if(dash.magnitude > moveDirection.magnitude)	moveDirection = dash;
		else{
			moveDirection += dash;
		}
		
		// Uses yaw alone for the move direction, so looking up or down does not tilt or slow
		// horizontal motion. The full rotation is restored further down.
		cameraTransform.localRotation = xQuaternion;
		moveDirection = cameraTransform.TransformDirection(moveDirection);
		moveDirection.y = 0;
		
		// Each jump adds 10% of speed to bunnyhop, and it is zeroed when there is no input. For
		// example, speed 9 and three quick jumps give about 9 + 2.7 before decay.
		moveDirection = moveDirection * (speed + bunnyhop);
		
		if (moveDirection == Vector3.zero)	bunnyhop = 0;
		
		// Vertical speed starts from what the controller actually moved last frame, so landing or
		// hitting a ceiling stops it without extra checks.
		gravity = controller.velocity.y;
		
		if(invertGrav == 1){
			// The ray points along gravity, down normally and up when inverted, and reaches 1.5
			// units. Either it or isGrounded counts as grounded.
			grounded = Physics.Raycast(myTransform.position, -Vector3.up, 1.5f, jumpCheckMask) || controller.isGrounded;
		}
		if(invertGrav == -1){
			grounded = Physics.Raycast(myTransform.position, Vector3.up, 1.5f, jumpCheckMask) || controller.isGrounded;
		}
		
		// sail speeds up air movement by 25% and sandShark does the same on the ground. With both,
		// the player is only ever in one state, so they never stack.
		if(grounded == false && sail){
			moveDirection *= 1.25f;
		}
		if(grounded == true && sandShark){
			moveDirection *= 1.25f;
		}
		
		// Touching ground restores the double jump for either wings item.
		if(grounded == true){
			if (wings || angelwings){
				
				doubleJump = true;
			}
		}
		
		// While Jump is held, vertical speed is set to 5 (along the current gravity sign) when
		// canGhost is set or mario is off. Landing sets canGhost, and each release flips it.
		if(ghost){
			if(grounded)	canGhost = true;
			
			if(Input.GetButton("Jump")){
				if(canGhost || !mario)	gravity = 5 * invertGrav;
			}
			
			if(Input.GetButtonUp("Jump")){
				canGhost = !canGhost;
				if(mario)	canMario = true;
			}
		}
		
		// The downward slam is checked first, so a press in the air with canMario set is spent on
		// the slam and not on the double jump.
		if(Input.GetButtonDown("Jump")){
			if(grounded == false && canMario){
				gravity = -20 * invertGrav;
				canMario = false;
			}
			else if(grounded == true || doubleJump == true || wings && angelwings){
				// Under ghost the press sets no jump speed or bunnyhop. Lift comes from holding
				// Jump in the ghost block above.
				if(ghost == false){
					gravity = jumpHeight * invertGrav;
					bunnyhop += speed * 0.1f;
					if(mario)	canMario = true;
					else		canMario = false;
				}
				
				if(oar)		jumpHeld = jumpHeight;
				// Every successful jump press flips gravity under gaangussoul, double jumps
				// included.
				if(gaangussoul)		invertGrav *= -1;
				// An air jump spends doubleJump. A ground jump keeps it for the wings items.
				if(grounded == false){
					doubleJump = false;
				}
				else if(wings || angelwings){
					doubleJump = true;	
				}
			}
		}
		if(Input.GetButtonUp("Jump")){
			jumpHeld = 0;
		}
		
		if(Input.GetButton("Jump")){
			if(jumpHeld > 0){
				gravity = 7 * invertGrav;
				jumpHeld -= Time.deltaTime * 35;
			}
		}
		
		if(invertGrav == 1){
			gravityRoll = Quaternion.Lerp(gravityRoll, Quaternion.AngleAxis(0, Vector3.forward), Time.deltaTime * 5);
		}
		else{
			gravityRoll = Quaternion.Lerp(gravityRoll, Quaternion.AngleAxis(180, Vector3.forward), Time.deltaTime * 5);
		}
		
		// Rebuilds the full camera rotation as yaw, then pitch, then the gravity roll, replacing
		// the yaw-only rotation set above.
		cameraTransform.localRotation = xQuaternion;
		cameraTransform.localRotation *= yQuaternion;
		
		cameraTransform.localRotation *= gravityRoll;
		
		// With gravitySpeed 20, a jumpHeight of 10 peaks after about 0.5 s. anchor adds half
		// again, to 30 per second, and ghost gives back a quarter, 5 per second.
		gravity -= Time.deltaTime * gravitySpeed * invertGrav;
		
		if(anchor)	gravity -= Time.deltaTime * gravitySpeed / 2 * invertGrav;
		
		if(ghost){
			gravity += Time.deltaTime * gravitySpeed / 2 * invertGrav / 2; //ghost
		}
		
		// Only while gravity is normal: upward speed above jumpHeight is cut to 1.
		if (gravity > jumpHeight && invertGrav == 1) gravity = 1;
		
		// Most of the vertical knockback is subtracted here and added back on the next line, so only
		// 2.5% of it reaches vertical motion.
		moveDirection.y = gravity - knockback.y * 0.975f;
		moveDirection += knockback;
		
		controller.Move((moveDirection + dash) * Time.deltaTime);
		
		// Both decay toward zero at a Lerp rate of 5 per second, so a burst mostly fades within
		// about half a second.
		knockback = Vector3.Lerp(knockback, Vector3.zero, Time.deltaTime * 5);
		dash = Vector3.Lerp(dash, Vector3.zero, Time.deltaTime * 5);
		
		bunnyhop = Mathf.Lerp(bunnyhop, 0, Time.deltaTime * 0.5f);
	}
	
	/// <summary>
	/// Counters shared by all main guns (fireRate) and all alt guns (altFireRate). Shooting guns
	/// count them down as cooldowns, while the crossbow, sickle and trident count fireRate up as a
	/// charge. Update drains the counter of the gun not in hand at unscaled time.
	/// </summary>
	float fireRate;
	float altFireRate;
	
	public GameObject itemSpawner;
	
	public float powerupCooldown = 0;
	
	/// <summary>
	/// True from the moment a powerup is used until its cooldown ends. It blocks using another one
	/// meanwhile.
	/// </summary>
	bool used = false;
	
	bool assault = false;
	bool slowmo = false;
	bool godmode = false;
	bool runner = false;
	bool hotfeet = false;

	public AudioClip assaultSound;
	public AudioClip slowmoSound;
	public AudioClip runnerSound;
	public AudioClip hotfeetSound;
	public AudioClip godModesound;
	public AudioClip batterySound;
	public AudioClip goldHeartSound;
	public AudioClip diceSound;
	public AudioClip scissorsSound;
	
	/// <summary>
	/// On Use Powerup, applies the held powerup by name, sets its cooldown, hides its HUD icon and
	/// moves the name to usedPowerup. Every call then drains the cooldown, and once it is below
	/// zero the revert block undoes the doubling done by Assault, Slowmo or Runner. Heart of Gold,
	/// Dice, Gold Scissors and Wildcard's matching rolls set no cooldown, so the old negative value
	/// is kept and the revert runs in the same call.
	/// </summary>
	private void powerup(){
		if(Input.GetButtonDown("Use Powerup")){
			// used must be false, so a second powerup cannot start, or double the stats again,
			// until the first has been reverted.
			if(currentPowerup != "NULL" && used == false){
				if(currentPowerup == "Assault"){
					damage *= 2;
					rateOfFire *= 2;
					
					powerupCooldown = 30;
					ASSAULT.gameObject.SetActive(false);
					audio.PlayOneShot(assaultSound);
				}
				if(currentPowerup == "Slowmo"){
					// Sets the menu's realTime to 0.5 and doubles rateOfFire and speed. All three
					// are undone together by the revert block.
					menu.realTime = 0.5f;
					rateOfFire *= 2;
					
					speed *= 2;
					
					powerupCooldown = 15;
					SLOWMO.gameObject.SetActive(false);
					audio.PlayOneShot(slowmoSound);
				}
				if(currentPowerup == "Runner"){
					speed *= 2;
					
					powerupCooldown = 30;
					RUNNER.gameObject.SetActive(false);
					audio.PlayOneShot(runnerSound);
				}
				if(currentPowerup == "hotfeet"){
					powerupCooldown = 30;
					HOTFEET.gameObject.SetActive(false);
					audio.PlayOneShot(hotfeetSound);
				}
				if(currentPowerup == "godmode"){
					myHealth.pussyTimer = 15;
					
					powerupCooldown = 15;
					ANKH.gameObject.SetActive(false);
					audio.PlayOneShot(godModesound);
				}
				if(currentPowerup == "Battery"){
					superCharge = maxSuperCharge;
					
					powerupCooldown = 0;
					SUPERCHARGE.gameObject.SetActive(false);
					audio.PlayOneShot(batterySound);
				}
				if(currentPowerup == "Heart of Gold"){
					myHealth.currentHealth = myHealth.maxHealth;
					
					GOLDHEART.gameObject.SetActive(false);
					audio.PlayOneShot(goldHeartSound);
				}
				if(currentPowerup == "Dice"){
					// Acts on every itemPickup in the scene, rerolling each one and keeping its
					// free flag.
					itemPickup[] allItems = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
					foreach (itemPickup currentitem in allItems){	currentitem.randomItem(Vector3.zero, currentitem.free);	}
					DICE.gameObject.SetActive(false);
					audio.PlayOneShot(diceSound);
				}
				if(currentPowerup == "Gold Scissors"){
					itemPickup[] allItems = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
					foreach(itemPickup ipp in allItems)	ipp.halfOff(false);
					GOLDSCISSORS.gameObject.SetActive(false);
					audio.PlayOneShot(scissorsSound);
				}
				// Renaming currentPowerup to the rolled effect means usedPowerup gets that name
				// below, so the revert block undoes a rolled Assault, Slowmo or Runner the same
				// way as the real one.
				if(currentPowerup == "Wildcard"){
					// Range with integer bounds excludes 9, so one of the nine cases 0..8 is
					// always picked. Case 8 respawns items from itemSpawner instead of calling
					// randomItem as the plain Dice does.
					switch(UnityEngine.Random.Range(0, 9)){
						case 0:
							currentPowerup = "Assault";
							damage *= 2;
							rateOfFire *= 2;
							
							powerupCooldown = 30;
							audio.PlayOneShot(assaultSound);
							break;
						case 1:
							currentPowerup = "Slowmo";
							menu.realTime = 0.5f;
							rateOfFire *= 2;
							
							speed *= 2;
							
							powerupCooldown = 15;
							audio.PlayOneShot(slowmoSound);
							break;
						case 2:
							currentPowerup = "Runner";
							speed *= 2;
							
							powerupCooldown = 30;
							audio.PlayOneShot(runnerSound);
							break;
						case 3:
							currentPowerup = "hotfeet";
							powerupCooldown = 30;
							audio.PlayOneShot(hotfeetSound);
							break;
						case 4:
							currentPowerup = "godmode";
							myHealth.pussyTimer = 15;
							
							powerupCooldown = 15;
							audio.PlayOneShot(godModesound);
							break;
						case 5:
							currentPowerup = "Battery";
							superCharge = maxSuperCharge;
							
							powerupCooldown = 0;
							audio.PlayOneShot(batterySound);
							break;
						case 6:
							currentPowerup = "Heart of Gold";
							myHealth.currentHealth = myHealth.maxHealth;
							audio.PlayOneShot(goldHeartSound);
							break;
						case 7:
							currentPowerup = "Gold Scissors";
							itemPickup[] allItems = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
							foreach(itemPickup ipp in allItems)	ipp.halfOff(false);
							audio.PlayOneShot(scissorsSound);
							break;
						case 8:
							currentPowerup = "Dice";
							itemPickup[] allItems2 = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
							foreach(itemPickup currentitem in allItems2){
								GameObject newItem = Instantiate(itemSpawner, currentitem.transform.position, currentitem.transform.rotation) as GameObject;
								newItem.GetComponent<itemSpawner>().free = currentitem.free;
								Destroy(currentitem.gameObject);
							}
							audio.PlayOneShot(diceSound);
							break;
						default:
							break;
					}
					
					WILDCARD.gameObject.SetActive(false);
				}
				
				// Shows the cooldown text. Update fills it with the truncated cooldown, so 14.7
				// shows "14".
				power.gameObject.SetActive(true);
				
				usedPowerup = currentPowerup;
				currentPowerup = "NULL";
				
				used = true;
				shutoff = false;
			}
		}
		
		// zenfocus drains the cooldown at 75% speed, so Assault's 30 s lasts 40 s.
		if(zenfocus == false)	powerupCooldown -= Time.deltaTime;
		else					powerupCooldown -= Time.deltaTime * 0.75f;
		
		// Dividing by 2 reverses the doubling, for example damage 1.5 → 3 while active → 1.5
		// after, as long as nothing else changed the stat in between.
		if(powerupCooldown < 0 && shutoff == false){
			if(usedPowerup == "Assault"){
				damage /= 2;
				rateOfFire /= 2;
			}
			if(usedPowerup == "Slowmo"){
				rateOfFire /= 2;
				
				speed /= 2;
				menu.realTime = 1;
			}
			if(usedPowerup == "Runner"){
				speed /= 2;
			}
			
			power.gameObject.SetActive(false);
			
			usedPowerup = "NULL";
			
			used = false;
			shutoff = true;
		}
	}
	
	public GameObject thrownTrident;
	public Transform trident;
	
	bool poking = false;
	float pokeTimer = 0;

	/// <summary>
	/// Start sets it to true and a throw clears it. While it is false the trident cannot fire, and
	/// swapping back to main leaves its model hidden.
	/// </summary>
	public bool hasTrident = true;

	/// <summary>
	/// Uses fireRate as throw speed. The press starts it at 7, holding adds 25 * rateOfFire per
	/// second while the model pulls back, and charging stops once it passes 21. On release, more
	/// than 12 throws, anything else pokes. For example, a 0.2 s hold reaches 7 + 5 = 12 and pokes,
	/// and a 0.3 s hold throws at 14.5.
	/// </summary>
	private void fireTrident(){
		if(hasTrident && !poking){
			if(Input.GetButtonDown("Fire")){
				fireRate = 7;
				crossbow.Play();
				bolt.SetActive(true);
			}
			if(fireRate > 21){
				fullyCharged = true;
			}
			if(Input.GetButton("Fire") && fullyCharged == false){
				trident.localPosition -= Vector3.forward * Time.deltaTime * 0.75f;
				fireRate += Time.deltaTime * 25 * rateOfFire;
			}
			// For this gun fireRate only changes here, because Update drains altFireRate, not
			// fireRate, while the main gun is in hand.
			if(Input.GetButtonUp("Fire") && fireRate > 0){
				if (fireRate > 12){
					usedNonMele = true;
				
					GameObject newTrident = Instantiate(thrownTrident ,cameraTransform.position, Quaternion.identity) as GameObject;
					newTrident.rigidbody.velocity = cameraTransform.forward * fireRate;
					
					newTrident.transform.forward = newTrident.rigidbody.velocity.normalized;
					
					newTrident.name = "TRIDENT";
					
					// Multiplies the prefab's base damage. For example, base 2 with damage 1.5 and
					// rageyness 0.2 gives 3.4.
					newTrident.GetComponent<bulletTracker>().damage *= damage + rageyness;
					newTrident.GetComponent<bulletTracker>().poison = poisonDamage;
					newTrident.GetComponent<bulletTracker>().beard = beard;
					newTrident.GetComponent<bulletTracker>().bounce = flipper;
					newTrident.GetComponent<bulletTracker>().piercing = evilEye;

					fireRate = 0;
					fullyCharged = false;
					
					// The thrown-state rest position differs from the one the poke ends in, so
					// the model is reset here before it is hidden.
					trident.localPosition = new Vector3(0.709787f, -0.7864301f, -0.6620312f);
					
					trident.gameObject.SetActive(false);

					hasTrident = false;
				}
				else{
					fireRate = 0;
					fullyCharged = false;
					// The poke moves forward at 10 per second for 0.1 s with the damage trigger
					// on, moves back for 0.1 s with it off, then snaps to its rest pose and clears
					// poking.
					poking = true;
					trident.GetComponent<damageOnTriggerEnter>().enabled = true;
					pokeTimer = 0.1f;
				}
			}
		}
		else if(poking){
			pokeTimer -= Time.deltaTime;
			if(pokeTimer > 0)	trident.localPosition += Vector3.forward * Time.deltaTime * 10;
			else if(pokeTimer > -0.1f){
				trident.localPosition -= Vector3.forward * Time.deltaTime * 10;
				trident.GetComponent<damageOnTriggerEnter>().enabled = false;
			}
			else{
				trident.localPosition = new Vector3(0.709787f, -0.1098387f, 1.55205f);
				poking = false;
			}
		}
	}
	
	public GameObject rocket;
	public Transform rocketLauncher;

	public Animation rocketLoad;

	public float reloadAnimTime = 0;

	/// <summary>
	/// Firing is gated by the reload animation, not by fireRate. Holding Fire shoots whenever
	/// "The_BFG_load" is not playing, and each shot replays it at 1.25 * rateOfFire speed, so a
	/// higher rate means a shorter reload.
	/// </summary>
	private void fireRockets(){
		fireRate -= Time.deltaTime * rateOfFire;
		// Saved every frame so the swap code in Update can restart the reload clip from the same
		// point after switching guns.
		reloadAnimTime = rocketLauncher.animation["The_BFG_load"].time;
		
		if(Input.GetButton("Fire") && !rocketLoad.isPlaying){
			shakyNess = 0.7f;
			
			usedNonMele = true;
			
			GameObject newRocket = Instantiate(rocket ,cameraTransform.position, rocketLauncher.rotation) as GameObject;
			newRocket.rigidbody.velocity = cameraTransform.forward * 25;
	
			// Rockets scale explosionDamage and add 25% on top, for example 1.25 × (1 + 0) with
			// default stats.
			newRocket.GetComponent<bulletTracker>().explosionDamage *= (damage + rageyness) * 1.25f;
			newRocket.GetComponent<bulletTracker>().poison = poisonDamage;
			newRocket.GetComponent<bulletTracker>().beard = beard;
			newRocket.GetComponent<bulletTracker>().bounce = flipper;
			newRocket.GetComponent<bulletTracker>().piercing = evilEye;
			
			Instantiate(muzzleFlash ,cameraTransform.position + (cameraTransform.forward/2), cameraTransform.rotation);
	
			gunRising = true;
			
			rocketLauncher.animation["The_BFG_load"].speed = 1.25f * rateOfFire;
			
			rocketLauncher.animation.Play();
		}
		
		// Recoil pattern shared by most guns: while gunRising is set, the model eases to a
		// pulled-back z. Once it is within deltaTime of that z the flag clears, and it eases back
		// toward its rest z.
		if(gunRising == true){
			rocketLauncher.localPosition = Vector3.Lerp(rocketLauncher.localPosition, new Vector3(0.6798751f, -0.9339695f, 0.711261f), Time.deltaTime * 60);
			
			// The exit tolerance grows with frame time, for example about 0.017 at 60 fps, so a
			// slow frame still ends the kick.
			if(Mathf.Abs(rocketLauncher.localPosition.z - 0.711261f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			rocketLauncher.localPosition = Vector3.Lerp(rocketLauncher.localPosition, new Vector3(0.6798751f, -0.9339695f, 1.211261f), Time.deltaTime * 30);
		}
	}
	
	public float reloadTimer;
	
	public GameObject shell;
	
	public GameObject muzzleFlash;

	public Transform shotty;
	
	public AudioClip shotgunshot;
	
	/// <summary>
	/// One flag shared by every gun, since only one gun's fire method runs per frame.
	/// </summary>
	bool gunRising = false;
	
	/// <summary>
	/// Each shot spawns 8 pellets at 101 units per second forward, each with up to ±7.5 of random
	/// velocity per axis. That spreads them up to about 6° off center. The cooldown is 0.75 s
	/// divided by rateOfFire.
	/// </summary>
	private void fireShotgun(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		//MULTIPLE SHELLS! AT ONCE!
		
		if(Input.GetButton("Fire") && fireRate < 0){
			shakyNess = 0.9f;
			
			audio.pitch = Random.Range(0.95f,1.05f);
			audio.PlayOneShot(shotgunshot);
			
			for(int i = 0; i < 8; i++){
				usedNonMele = true;
				
				GameObject newShell = Instantiate(shell ,cameraTransform.position, Quaternion.identity) as GameObject;
				newShell.rigidbody.velocity = cameraTransform.forward * 101 + new Vector3(Random.Range(-7.5f, 7.5f), Random.Range(-7.5f, 7.5f), Random.Range(-7.5f, 7.5f));
				
				// Base damage is set to 1.5 per pellet before scaling, so one full hit with
				// default stats totals 12.
				newShell.GetComponent<bulletTracker>().damage = 1.5f;
				newShell.GetComponent<bulletTracker>().damage *= damage + rageyness;
				newShell.GetComponent<bulletTracker>().poison = poisonDamage;
				newShell.GetComponent<bulletTracker>().beard = beard;
				newShell.GetComponent<bulletTracker>().bounce = flipper;
				newShell.GetComponent<bulletTracker>().piercing = evilEye;
			}
			
			Instantiate(muzzleFlash ,cameraTransform.position + (cameraTransform.forward/2), cameraTransform.rotation);
			
			gunRising = true;
			
			fireRate = 0.75f;
		}
		
		if(gunRising == true){
			shotty.localPosition = Vector3.Lerp(shotty.localPosition, new Vector3(0.3672667f, -0.8594813f, 0.8f), Time.deltaTime * 150);
			
			if(Mathf.Abs(shotty.localPosition.z - 0.8f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			shotty.localPosition = Vector3.Lerp(shotty.localPosition, new Vector3(0.3672667f, -0.8594813f, 1.300001f), Time.deltaTime * 15);
		}
	}
	
	public GameObject bullet;
	public AudioClip m14shot;

	public Transform m14;

	public Transform recoilRifle;
	
	public AudioClip recoilSound;

	/// <summary>
	/// Single bullets with a 0.15 s cooldown, about 6.7 shots per second at rateOfFire 1. Base
	/// damage is 2 before scaling.
	/// </summary>
	private void fireM14(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire") && fireRate < 0){
			shakyNess = 0.35f;
			
			audio.pitch = Random.Range(0.95f,1.05f);
			audio.PlayOneShot(m14shot);
			
			usedNonMele = true;
				
			GameObject newBullet = Instantiate(bullet ,cameraTransform.position, Quaternion.identity) as GameObject;
			newBullet.rigidbody.velocity = cameraTransform.forward * 101;
				
			newBullet.GetComponent<bulletTracker>().damage = 2f;
			newBullet.GetComponent<bulletTracker>().damage *= damage + rageyness;
			newBullet.GetComponent<bulletTracker>().poison = poisonDamage;
			
			newBullet.GetComponent<bulletTracker>().beard = beard;
			newBullet.GetComponent<bulletTracker>().bounce = flipper;
			newBullet.GetComponent<bulletTracker>().piercing = evilEye;
			
			Instantiate(muzzleFlash ,cameraTransform.position + (cameraTransform.forward/2), cameraTransform.rotation);
			
			gunRising = true;
			
			fireRate = 0.15f;
		}
		
		if(gunRising == true){
			m14.localPosition = Vector3.Lerp(m14.localPosition, new Vector3(0.7126417f, -0.9609306f, 3.5f), Time.deltaTime * 150);
			
			if(Mathf.Abs(m14.localPosition.z - 3.5f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			m14.localPosition = Vector3.Lerp(m14.localPosition, new Vector3(0.7126417f, -0.9609306f, 4.137887f), Time.deltaTime * 30);
		}
	}
	
	///// RECOIL ////
	
	private void fireRecoilRifle(){
		// Spawns no projectile. It pushes the player opposite to the view direction by 25 *
		// damage, for example 25 units per second at damage 1, then decays through knockback in
		// move. Each shot costs 1 charge with a 0.5 s cooldown.
		altFireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire") && altFireRate < 0 && superCharge >= 1){
			audio.pitch = Random.Range(0.95f,1.05f);
			audio.PlayOneShot(recoilSound);
			
			gunRising = true;
			
			knockback -= cameraTransform.forward * damage * 25;
			
			superCharge -= 1;
			
			altFireRate = 0.5f;
		}
		
		if(gunRising == true){
			recoilRifle.localPosition = Vector3.Lerp(recoilRifle.localPosition, new Vector3(0.7126417f, -0.9609306f, 0.9534556f), Time.deltaTime * 150);
			
			if(Mathf.Abs(recoilRifle.localPosition.z - 0.9534556f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			recoilRifle.localPosition = Vector3.Lerp(recoilRifle.localPosition, new Vector3(0.7126417f, -0.9609306f, 1.537887f), Time.deltaTime * 30);
		}
	}

	public GameObject arrow;
	public Animation crossbow;
	public AudioClip chargeBow;
	public AudioClip firebow;

	bool fullyCharged = false;

	public GameObject bolt;
	
	/// <summary>
	/// Charge shot: holding Fire while the bolt is hidden starts the draw animation and sound,
	/// holding builds fireRate at 15 * rateOfFire per second, and release fires at speed 3 *
	/// fireRate with fireRate / 1.5 added to base damage. For example, a 0.5 s hold gives 7.5:
	/// speed 22.5, +5 damage and half shot volume.
	/// </summary>
	private void fireCrossbow(){
		if(Input.GetButton("Fire")){
			// The bolt is hidden after each release, so its visibility marks whether a new draw
			// has to start.
			if(bolt.activeSelf == false){
				fireRate = 0;
				
				crossbow["crossbow"].time = 0;
				crossbow["crossbow"].speed = 0.6f;
				crossbow["crossbow"].speed *= rateOfFire;
				crossbow.Play();
				
				bolt.SetActive(true);
				
				audio.clip = chargeBow;
				audio.pitch = Random.Range(0.95f, 1.05f);
				audio.Play();
			}
		}
		
		// The clip plays at 0.6 * rateOfFire, so it passes 0.6 s after 1 / rateOfFire real
		// seconds. That is exactly when fireRate reaches 15, the same cap applied on release.
		if(crossbow["crossbow"].time > 0.6f){
			crossbow.Stop("crossbow");
			fullyCharged = true;
			audio.Stop();
		}
		
		if(Input.GetButton("Fire") && fullyCharged == false){
			fireRate += Time.deltaTime * rateOfFire * 15;
		}
		if(Input.GetButton("Fire") == false && fireRate > 0){
			if(fireRate > 15){
				fireRate = 15;
			}
			
			audio.Stop();
			audio.pitch = Random.Range(0.95f, 1.05f);
			audio.PlayOneShot(firebow, fireRate/15);
			
			bolt.SetActive(false);
							
			// A speed of -20 plays the draw clip backward quickly, returning the bow to its rest
			// pose. The paused branch of Update does the same.
			crossbow["crossbow"].speed = -20;
			crossbow.Play();
			
			usedNonMele = true;
			
			GameObject newArrow = Instantiate(arrow ,cameraTransform.position, Quaternion.identity) as GameObject;
			newArrow.rigidbody.velocity = cameraTransform.forward * fireRate * 3;
			
			newArrow.transform.forward = newArrow.rigidbody.velocity.normalized;
			
			newArrow.GetComponent<bulletTracker>().damage += fireRate/1.5f;
			newArrow.GetComponent<bulletTracker>().damage *= damage + rageyness;
			newArrow.GetComponent<bulletTracker>().poison = poisonDamage;
			newArrow.GetComponent<bulletTracker>().beard = beard;
			newArrow.GetComponent<bulletTracker>().bounce = flipper;
			newArrow.GetComponent<bulletTracker>().piercing = evilEye;
			
			fireRate = 0;
			fullyCharged = false;
		}
	}

	public GameObject plasma;

	public AudioClip pew;
	public AudioClip revUp;
	public AudioClip revDown;

	public Transform gilead;

	public Transform gileadSpinner;

	float gileadSpinSpeed = 0;

	/// <summary>
	/// Spin-up gun: holding Fire raises spin toward 1 at 2 * rateOfFire per second, and releasing
	/// lowers it at 1.25 per second. The cooldown is 0.15 * (2 − spin), so 0.3 s between shots when
	/// idle and 0.15 s fully spun.
	/// </summary>
	void fireGilead(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire")){
			if(gileadSpinSpeed < 1){
				gileadSpinSpeed += Time.deltaTime * rateOfFire * 2;
				
				if(!gileadSpinner.audio.isPlaying || gileadSpinner.audio.clip != revUp){
					gileadSpinner.audio.clip = revUp;
					gileadSpinner.audio.Play();
				}
			}
			
			if(fireRate < 0){
				shakyNess = 0.3f;
				
				audio.pitch = Random.Range(0.95f,1.05f);
				audio.PlayOneShot(pew);
				
				usedNonMele = true;
				
				// Shots start slightly right of and below the camera, so they leave from the gun
				// model, not the screen center.
				GameObject newPlasma = Instantiate(plasma ,cameraTransform.position + (cameraTransform.right/6) - (cameraTransform.up/8), Quaternion.identity) as GameObject;
				newPlasma.rigidbody.velocity = cameraTransform.forward * 40;
							
				newPlasma.GetComponent<bulletTracker>().damage = 2;
				newPlasma.GetComponent<bulletTracker>().damage *= damage + rageyness;
				
				newPlasma.GetComponent<bulletTracker>().poison = poisonDamage;
				
				newPlasma.GetComponent<bulletTracker>().beard = beard;
				newPlasma.GetComponent<bulletTracker>().bounce = flipper;
				newPlasma.GetComponent<bulletTracker>().piercing = evilEye;
				
				gunRising = true;
				
				fireRate = 0.15f * (2 - gileadSpinSpeed);
			}
		}
		else{
			if(gileadSpinSpeed > 0){
				gileadSpinSpeed -= Time.deltaTime * 1.25f;
				
				if(!gileadSpinner.audio.isPlaying || gileadSpinner.audio.clip != revDown){
					gileadSpinner.audio.clip = revDown;
					gileadSpinner.audio.Play();
				}
			}
		}
		
		// The barrel turns at 500° per second times the spin value, so it visibly winds down after
		// release.
		gileadSpinner.localRotation *= Quaternion.AngleAxis(gileadSpinSpeed * 500 * Time.deltaTime, Vector3.right);
		
		if(gunRising == true){
			gilead.localPosition = Vector3.Lerp(gilead.localPosition, new Vector3(0.7228522f, -0.3269155f, 1.061168f), Time.deltaTime * 60);
			
			if(Mathf.Abs(gilead.localPosition.z - 1.061168f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			gilead.localPosition = Vector3.Lerp(gilead.localPosition, new Vector3(0.7228522f, -0.3269155f, 1.561168f), Time.deltaTime * 30);
		}
	}

	public AudioClip nadeLauncherThunk;
	
	public Transform nadeLauncher;

	/// <summary>
	/// One grenade per second at 20 units per second. Unlike thrown bombs, these take poisonDamage
	/// (+2 with poisonBombs), scale damage by damage + rageyness and get flipper's bounciness.
	/// </summary>
	void fireNadeLauncher(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire") && fireRate < 0){
			shakyNess = 0.3f;
			
			audio.pitch = Random.Range(0.95f,1.05f);
			audio.PlayOneShot(nadeLauncherThunk);
			
			usedNonMele = true;
			
			// newBomb is a local, not the bombs count field, so launcher shots do not use up bombs.
			GameObject newBomb;
			
			// Bomb prefab is picked from the three flags cherrybomb, hanzChainsaws and
			// turtleShell; this must match the thrown-bomb choice in the player step.
			if(cherrybomb){
				if(hanzChainsaws){
					if(turtleShell){
						newBomb = Instantiate(turtleShellchainsawCherryBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
					}
					else{
						newBomb = Instantiate(cherrysaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
					}
				}
				else if(turtleShell){
					newBomb = Instantiate(turtleShellCherryBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
				else{
					newBomb = Instantiate(cherry, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
			}
			else{
				if(hanzChainsaws){
					if(turtleShell){
						newBomb = Instantiate(turtleShellChainSaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
					}
					else{
						newBomb = Instantiate(chainsaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
					}
				}
				else if(turtleShell){
					newBomb = Instantiate(turtleShellBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
				else{
					newBomb = Instantiate(grenade, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
			}

			newBomb.rigidbody.velocity = cameraTransform.forward * 20;
			newBomb.GetComponent<bomb>().poison = poisonDamage;
			if(poisonBombs)	newBomb.GetComponent<bomb>().poison += 2;

			if(powderKeg)	newBomb.GetComponent<bomb>().powderKeg = true;
			if(bubbleGum)	newBomb.GetComponent<bomb>().bubbleGum = true;
			
			if(skull)		newBomb.rigidbody.useGravity = false;
			
			newBomb.GetComponent<bomb>().damage *= damage + rageyness;
			if (flipper){
				// Sets the collider's material to bounce at 0.9 and, with the Maximum combine
				// mode, to use the higher bounciness of the two surfaces at contact.
				newBomb.GetComponent<SphereCollider>().material.bounciness = 0.9f;
				newBomb.GetComponent<SphereCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
			}
			
			gunRising = true;
			
			fireRate = 1;
		}
		
		if(gunRising == true){
			nadeLauncher.localPosition = Vector3.Lerp(nadeLauncher.localPosition, new Vector3(0.6839688f, -0.9341962f, 0.812195f), Time.deltaTime * 25);
			
			if(Mathf.Abs(nadeLauncher.localPosition.z - 0.812195f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			nadeLauncher.localPosition = Vector3.Lerp(nadeLauncher.localPosition, new Vector3(0.6839688f, -0.9341962f, 1.212195f), Time.deltaTime * 25);
		}
	}

	public GameObject thrownsickle;
	public Transform sickle;
	
	/// <summary>
	/// Same charge, throw or poke scheme as the trident, but fireRate counts in seconds scaled by
	/// rateOfFire. Charging stops past 0.75 and a release above 0.33 throws at 50 * fireRate, with
	/// another 25 * fireRate under spinach. For example, a 0.5 s hold throws at 25, or 37.5 with
	/// spinach.
	/// </summary>
	private void fireSickle(){
		// An active sickle model means it is in hand. A thrown sickle hides the model until
		// something shows it again.
		if(sickle.gameObject.activeSelf && !poking){
			if(fireRate > 0.75f){
				fullyCharged = true;
			}
			if(Input.GetButton("Fire") && fullyCharged == false){
				// The blade tilts back as it charges, 39° plus 100° per second of charge, so 89°
				// at 0.5.
				sickle.localRotation = Quaternion.Euler(new Vector3((fireRate * 100) + 39, 180, 270));
				fireRate += Time.deltaTime * rateOfFire;
			}
			if(!Input.GetButton("Fire") && fireRate > 0){
				if (fireRate > 0.33f){
					usedNonMele = true;
					
					GameObject newSickle = Instantiate(thrownsickle ,cameraTransform.position + (cameraTransform.forward/4), Quaternion.identity) as GameObject;
					// The swap code in Update searches for this exact name and only shows the held
					// sickle again when none is found.
					newSickle.name = "SICKLE";
					newSickle.rigidbody.velocity = cameraTransform.forward * fireRate * 50;
					
					if(spinach){
						newSickle.rigidbody.velocity += cameraTransform.forward * fireRate * 25;
					}
					
					newSickle.transform.forward = newSickle.rigidbody.velocity.normalized;
					
					newSickle.GetComponent<sickleAI>().damage *= damage + rageyness;
					newSickle.GetComponent<sickleAI>().poison = poisonDamage;
					newSickle.GetComponent<sickleAI>().beard = beard;
					
					fireRate = 0;
					fullyCharged = false;
					
					sickle.localRotation = Quaternion.Euler(new Vector3(39, 180, 270));
					
					sickle.gameObject.SetActive(false);
				}
				else{
					audio.pitch = Random.Range(0.95f,1.05f);
					audio.PlayOneShot(slice);
					
					fireRate = 0;
					fullyCharged = false;
					poking = true;
					sickle.GetComponent<damageOnTriggerEnter>().enabled = true;
					pokeTimer = 0.1f;
				}
			}
		}
		else if(poking == true){
			pokeTimer -= Time.deltaTime;
			// The slash turns 750° per second for 0.1 s, about 75°, then turns back for 0.1 s with
			// damage off.
			if(pokeTimer > 0)	sickle.localRotation *= Quaternion.AngleAxis(-Time.deltaTime * 750, Vector3.up);
			else if(pokeTimer > -0.1f){
				sickle.localRotation *= Quaternion.AngleAxis(Time.deltaTime * 750, Vector3.up);
				sickle.GetComponent<damageOnTriggerEnter>().enabled = false;
			}
			else{
				sickle.localRotation = Quaternion.Euler(new Vector3(39, 180, 270));
				poking = false;
			}
		}
	}

	public GameObject fishy;

	public Transform blowfishGun;

	public AudioClip glub;

	/// <summary>
	/// Each shot costs 7 charge with a 0.5 s cooldown. The fish scales explosionDamage and carries
	/// one more poison than poisonDamage.
	/// </summary>
	private void fireBlowfishGun(){
		altFireRate -= Time.deltaTime * rateOfFire;
		if(Input.GetButton("Fire") && altFireRate < 0 && superCharge >= 7){
			audio.pitch = Random.Range(0.95f,1.05f);
			
			audio.PlayOneShot(glub);
			
			usedNonMele = true;
			
			GameObject newFish = Instantiate(fishy ,cameraTransform.position + cameraTransform.forward/8 + cameraTransform.right/7 - cameraTransform.up/10, Quaternion.identity) as GameObject;
			newFish.rigidbody.velocity = cameraTransform.forward * 20;
		
			newFish.GetComponent<bulletTracker>().explosionDamage *= damage + rageyness;
			newFish.GetComponent<bulletTracker>().poison = poisonDamage + 1;
			newFish.GetComponent<bulletTracker>().beard = beard;
			newFish.GetComponent<bulletTracker>().bounce = flipper;
			newFish.GetComponent<bulletTracker>().piercing = evilEye;
			
			superCharge -= 7;
			
			altFireRate = 0.5f;
			
			gunRising = true;
			shakyNess = 0.3f;
		}
		
		if(gunRising == true){
			blowfishGun.localPosition = Vector3.Lerp(blowfishGun.localPosition, new Vector3(0.6579924f, -0.7824874f, 1.234903f), Time.deltaTime * 25);
			
			if(Mathf.Abs(blowfishGun.localPosition.z - 1.234903f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			blowfishGun.localPosition = Vector3.Lerp(blowfishGun.localPosition, new Vector3(0.6579924f, -0.7824874f, 1.434903f), Time.deltaTime * 25);
		}
	}

	public GameObject laserBit;

	public Transform laserRifle;
	public Transform laserOrigin;
	public Transform laser;
	
	/// <summary>
	/// Shared raycast result. The laser rifle writes it during the fire step, then Update's pickup
	/// raycast overwrites it later in the same frame. changeWeapon and changeAltWeapon read
	/// hit.collider to place the dropped gun.
	/// </summary>
	RaycastHit hit;
	
	public AudioSource bazerp;

	/// <summary>
	/// Hold-to-fire beam: every 0.1 / rateOfFire s while charge is at least 2, it spawns a damaging
	/// bit, costs 2 charge (20 per second at rate 1) and stretches the beam model to 9 times the
	/// raycast distance, up to 64 units.
	/// </summary>
	private void fireLaserRifle(){
		// Releasing Fire or running low on charge collapses the beam to zero length and mutes its
		// looping sound.
		if(Input.GetButton("Fire") == false || superCharge < 2){
			laser.localScale = new Vector3(1, 1, 0);
			bazerp.volume = 0;
		}
		
		altFireRate -= Time.deltaTime * rateOfFire;
		if(Input.GetButton("Fire") && altFireRate < 0 && superCharge >= 2){
			bazerp.volume = 1;
			
			usedNonMele = true;
			
			GameObject newLaserBit = Instantiate(laserBit ,cameraTransform.position, Quaternion.identity) as GameObject;
			newLaserBit.rigidbody.velocity = cameraTransform.forward * 101;
		
			newLaserBit.GetComponent<bulletTracker>().damage *= damage * 1.3f + rageyness;
			newLaserBit.GetComponent<bulletTracker>().poison = poisonDamage;
			newLaserBit.GetComponent<bulletTracker>().beard = beard;
			newLaserBit.GetComponent<bulletTracker>().bounce = flipper;
			newLaserBit.GetComponent<bulletTracker>().piercing = evilEye;
			
			Physics.Raycast(cameraTransform.position, cameraTransform.forward, out hit, 64);
			
			laser.localScale = new Vector3(1, 1, hit.distance * 9);
			
			superCharge -= 2;
			
			altFireRate = 0.1f;
			
			gunRising = true;
		}
	}

	public Transform tenchiSword;

	public AudioClip slice;

	/// <summary>
	/// Each press costs 6 charge. The blade swings at 2000° per second for 0.06 s (about 120°) with
	/// its collider and damage trigger on, then turns back at 1000° per second for 0.12 s with both
	/// off, then snaps to its rest pose.
	/// </summary>
	private void fireTenchiSword(){
		// poking is shared with the trident and sickle, and a swing cannot start while it is set.
		if(Input.GetButtonDown("Fire") && !poking && superCharge >= 6){
			poking = true;
			pokeTimer = 0.06f;
			tenchiSword.GetComponent<damageOnTriggerEnter>().enabled = true;
			tenchiSword.GetComponent<SphereCollider>().enabled = true;
			
			superCharge -= 6;
			
			audio.pitch = Random.Range(0.95f, 1.05f);
			audio.PlayOneShot(slice);
		}
		
		if(poking == true){
			pokeTimer -= Time.deltaTime;
			
			if(pokeTimer > 0)	tenchiSword.localRotation *= Quaternion.AngleAxis(-Time.deltaTime * 2000, Vector3.forward);
			else if(pokeTimer > -0.12f){
				tenchiSword.localRotation *= Quaternion.AngleAxis(Time.deltaTime * 1000, Vector3.forward);
				tenchiSword.GetComponent<damageOnTriggerEnter>().enabled = false;
				tenchiSword.GetComponent<SphereCollider>().enabled = false;
			}
			else{
				tenchiSword.localRotation = Quaternion.Euler(new Vector3(338f, 249f, 75f));
				poking = false;
			}
		}
	}

	public Transform hanzPistol;

	public AudioClip pistolShot;

	float spinAmount = 0;

	/// <summary>
	/// Each press fires one bullet with base damage 7.5 for 2 charge. The pistol spins forward at
	/// 1337° per second until spinAmount passes 0.05 s (about 67°), spins back for the same time,
	/// then resets to identity.
	/// </summary>
	private void fireHanzPistol(){
		if(Input.GetButtonDown("Fire") && superCharge >= 2){
			shakyNess = 0.35f;
			
			audio.pitch = Random.Range(0.95f,1.05f);
			audio.PlayOneShot(pistolShot);
			
			usedNonMele = true;
				
			GameObject newBullet = Instantiate(bullet ,cameraTransform.position, Quaternion.identity) as GameObject;
			newBullet.rigidbody.velocity = cameraTransform.forward * 101;
				
			newBullet.GetComponent<bulletTracker>().damage = 7.5f;
			newBullet.GetComponent<bulletTracker>().damage *= damage + rageyness;
			newBullet.GetComponent<bulletTracker>().poison = poisonDamage;
			
			newBullet.GetComponent<bulletTracker>().beard = beard;
			newBullet.GetComponent<bulletTracker>().bounce = flipper;
			newBullet.GetComponent<bulletTracker>().piercing = evilEye;
			
			Instantiate(muzzleFlash ,cameraTransform.position + (cameraTransform.forward/2), cameraTransform.rotation);
			
			gunRising = true;
			
			superCharge -= 2;
		}
		
		if(gunRising == true){
			hanzPistol.localRotation *= Quaternion.AngleAxis(-Time.deltaTime * 1337, Vector3.right);
			
			spinAmount += Time.deltaTime;
			
			if(spinAmount > 0.05f){
				gunRising = false;
			}
		}
		else if(spinAmount > 0){
			spinAmount -= Time.deltaTime;
			hanzPistol.localRotation *= Quaternion.AngleAxis(Time.deltaTime * 1337, Vector3.right);
		}
		else{
			hanzPistol.localRotation = Quaternion.identity;
		}
	}

	public Transform cannon;

	public GameObject cannonBullet;
	
	public AudioClip pullBack;
	public AudioClip fireCannonSound;
	
	public GameObject cannonLight;
	
	GameObject myCannonLight;
	
	/// <summary>
	/// Cannon timing uses unscaled rateOfFire: the press sets 3.1 and the shot fires once the timer
	/// is below 0.5 with the windup's light up, so about 2.6 seconds of windup (or on the swap back).
	/// Then it resets to 0 to allow the next press. Each shot costs 33 charge.
	/// </summary>
	private void fireCannon(){
		altFireRate -= Time.deltaTime;
		if(Input.GetButton("Fire") && altFireRate < 0 && superCharge >= 33){
			audio.PlayOneShot(pullBack);
			
			// The light is parented to the player, so it follows during the windup. Its existence
			// is what lets the shot block below fire.
			myCannonLight = Instantiate(cannonLight, myTransform.position + cameraTransform.forward, Quaternion.identity) as GameObject;
			myCannonLight.transform.parent = myTransform;
			myCannonLight.transform.localPosition = new Vector3(0, 0.7f, 0.5f);
			
			altFireRate = 3.1f;
		}
		
		// Destroying the light at the shot stops this block from repeating while altFireRate stays
		// low, because a destroyed object tests false from the next frame.
		if(altFireRate < 0.5f && myCannonLight){
			shakyNess = 1.5f;
			
			usedNonMele = true;
			
			GameObject newBullet = Instantiate(cannonBullet, cameraTransform.position + cameraTransform.forward/8, Quaternion.identity) as GameObject;
			
			newBullet.rigidbody.velocity = cameraTransform.forward * 20;
			
			Instantiate(muzzleFlash ,cameraTransform.position + (cameraTransform.forward/2), cameraTransform.rotation);
			
			audio.PlayOneShot(fireCannonSound);
			
			Destroy(myCannonLight);
			
			altFireRate = 0;
			
			gunRising = true;
			
			superCharge -= 33;
		}
		
		if(gunRising == true){
			cannon.localPosition = Vector3.Lerp(cannon.localPosition, new Vector3(0.7555885f, -0.89f, -0.338585f), Time.deltaTime * 40);
			
			if(Mathf.Abs(cannon.localPosition.z - -0.338585f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			cannon.localPosition = Vector3.Lerp(cannon.localPosition, new Vector3(0.7555885f, -0.89f, 1.27f), Time.deltaTime * 20);
		}
	}

	public GameObject bouncyBullet;

	public Transform flakCannon;
	
	public AudioClip flakCannonSound;

	/// <summary>
	/// Four pellets at 50 units per second, placed at the corners of a 0.9 by 0.6 rectangle around
	/// the camera, each with base damage 2.5. The cooldown is 0.75 s divided by rateOfFire.
	/// </summary>
	private void fireFlakCannon(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire") && fireRate < 0){
			shakyNess = 0.8f;
			
			audio.pitch = Random.Range(0.95f, 1.05f);
			audio.PlayOneShot(flakCannonSound);
			
			for(int i = 0; i < 4; i++){
				usedNonMele = true;
				
				GameObject newFlak = Instantiate(bouncyBullet ,cameraTransform.position, Quaternion.identity) as GameObject;
				newFlak.rigidbody.velocity = cameraTransform.forward * 50;
				
				if(i == 0){
					newFlak.transform.position += cameraTransform.right * 0.45f;
					newFlak.transform.position += cameraTransform.up * 0.3f;
				}
				if(i == 1){
					newFlak.transform.position -= cameraTransform.right * 0.45f;
					newFlak.transform.position += cameraTransform.up * 0.3f;
				}
				if(i == 2){
					newFlak.transform.position -= cameraTransform.right * 0.45f;
					newFlak.transform.position -= cameraTransform.up * 0.3f;
				}
				if(i == 3){
					newFlak.transform.position += cameraTransform.right * 0.45f;
					newFlak.transform.position -= cameraTransform.up * 0.3f;
				}
				
				newFlak.GetComponent<bulletTracker>().damage = 2.5f;
				newFlak.GetComponent<bulletTracker>().damage *= damage + rageyness;
				newFlak.GetComponent<bulletTracker>().poison = poisonDamage;
				newFlak.GetComponent<bulletTracker>().beard = beard;
				newFlak.GetComponent<bulletTracker>().piercing = evilEye;
			}
			
			gunRising = true;
			
			fireRate = 0.75f;
		}
		
		if(gunRising == true){
			flakCannon.localPosition = Vector3.Lerp(flakCannon.localPosition, new Vector3(0.7163024f, -0.7320905f, 1.1f), Time.deltaTime * 75);
			
			if(Mathf.Abs(flakCannon.localPosition.z - 1.1f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			flakCannon.localPosition = Vector3.Lerp(flakCannon.localPosition, new Vector3(0.7163024f, -0.7320905f, 1.511797f), Time.deltaTime * 15);
		}
	}

	public Transform lasershotty;
	public Transform laserShottymuzzle;

	public AudioClip laserShottyShoot;
	public AudioClip laserShottyCharge;

	public GameObject laserShell;

	bool laserCharging = false;
	
	GameObject shotLaser;
	
	/// <summary>
	/// Pressing Fire spawns a shell object on the gun holding the pellets and starts the charge
	/// sound. Releasing it detaches each pellet, moves it to the camera, fires it along its own
	/// forward at 50 and sets its stats. The shell prefab must have at least 8 children, each with
	/// at least 2 children of its own.
	/// </summary>
	private void fireLaserShotgun(){
		fireRate -= Time.deltaTime * rateOfFire;
		
		if(Input.GetButton("Fire")){
			if(laserCharging == false){
				usedNonMele = true;
				audio.pitch = Random.Range(0.95f, 1.05f);
				audio.clip = laserShottyCharge;
				audio.Play();
				
				// The shell takes the camera's rotation and is parented to the gun, so the
				// pellets' facing follows the aim until release.
				shotLaser = Instantiate(laserShell, laserShottymuzzle.position, cameraTransform.rotation) as GameObject;
				shotLaser.transform.parent = lasershotty;
				
				shotLaser.name = "laserShell";
				
				for(int i = 0; i < 8; i++){
					shotLaser.transform.GetChild(i).GetChild (1).gameObject.layer = 8;
				}
				
				laserCharging = true;
			}
		}
		else{
			if(laserCharging == true){
				audio.Stop();
				shakyNess = 0.5f;
				
				gunRising = true;
				
				laserCharging = false;
				
				// Always reads child 0, because setting its parent to null below removes it and
				// shifts the next pellet into index 0.
				for(int i = 0; i < 8; i++){
					// Layer 2 is Unity's built-in Ignore Raycast layer, so released pellets are
					// skipped by raycasts such as the pickup check.
					shotLaser.transform.GetChild(0).GetChild (1).gameObject.layer = 2;
					
					shotLaser.transform.GetChild(0).position = cameraTransform.position;
					
					shotLaser.transform.GetChild(0).rigidbody.velocity = shotLaser.transform.GetChild(0).forward * 50;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().enabled = true;
					
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().damage = 2.5f;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().damage *= damage + rageyness;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().poison = poisonDamage;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().beard = beard;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().bounce = flipper;
					shotLaser.transform.GetChild(0).GetComponent<bulletTracker>().piercing = evilEye;
					
					// Each pellet also gets an arrow component once detached.
					shotLaser.transform.GetChild(0).gameObject.AddComponent<arrow>();
					
					shotLaser.transform.GetChild(0).parent = null;
				}
				
				Destroy(shotLaser);
			}
		}
		
		if(gunRising == true){
			lasershotty.localPosition = Vector3.Lerp(lasershotty.localPosition, new Vector3(0.7538624f, -0.7540131f, 1.1f), Time.deltaTime * 75);
			
			if(Mathf.Abs(lasershotty.localPosition.z - 1.1f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			lasershotty.localPosition = Vector3.Lerp(lasershotty.localPosition, new Vector3(0.7538624f, -0.7540131f, 1.32967f), Time.deltaTime * 15);
		}
	}

	public Transform blackHoleGun;
	public GameObject blackHoleCoin;
	public GameObject blackHoleArmor;
	public GameObject blackHoleHealth;
	public GameObject blackHoleBombs;
	
	public AudioClip blackHolesound;
	
	/// <summary>
	/// Every 0.1 / rateOfFire s while charge is at least 2, it spends 2 charge and drops an object
	/// half a unit behind the camera. Range(1, 34) gives 1 to 33: 1 to 29 give a coin, 30 armor, 31
	/// health and 32 or 33 bombs. With lefthand, 30 and 31 also give coins, so 31 of 33 rolls are
	/// coins.
	/// </summary>
	private void fireBlackHoleGun(){
		altFireRate -= Time.deltaTime * rateOfFire;
		if(Input.GetButton("Fire") && altFireRate < 0 && superCharge >= 2){
			bazerp.volume = 1;
			
			GameObject newObject;
			
			int random = UnityEngine.Random.Range(1, 34);
			
			if(random < 30){
				newObject = Instantiate(blackHoleCoin, cameraTransform.position - cameraTransform.forward/2, Quaternion.identity) as GameObject;
			}
			else{
				if(random == 30 && !lefthand){
					newObject = Instantiate(blackHoleArmor, cameraTransform.position - cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
				else if(random == 31 && !lefthand){
					newObject = Instantiate(blackHoleHealth, cameraTransform.position - cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
				else if(random >= 32){
					newObject = Instantiate(blackHoleBombs, cameraTransform.position - cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
				else{
					newObject = Instantiate(blackHoleCoin, cameraTransform.position - cameraTransform.forward/2, Quaternion.identity) as GameObject;
				}
			}
			
			superCharge -= 2;
			
			altFireRate = 0.1f;
			
			gunRising = true;
		}
		
		if(gunRising == true){
			blackHoleGun.localPosition = Vector3.Lerp(blackHoleGun.localPosition, new Vector3(0.668551f, -0.7205949f, 1.1f), Time.deltaTime * 75);
			
			if(Mathf.Abs(blackHoleGun.localPosition.z - 1.1f) < Time.deltaTime){
				gunRising = false;
			}
		}
		else{
			blackHoleGun.localPosition = Vector3.Lerp(blackHoleGun.localPosition, new Vector3(0.668551f, -0.7205949f, 1.355249f), Time.deltaTime * 15);
		}
	}

	public GameObject grenade;
	public GameObject cherry;
	public GameObject chainsaw;
	public GameObject turtleShellBomb;
	public GameObject cherrysaw;
	public GameObject turtleShellCherryBomb;
	public GameObject turtleShellChainSaw;
	public GameObject turtleShellchainsawCherryBomb;

	public GameObject damageIndicator;
	
	float showDamage = 0;
	
	/// <summary>
	/// While true, Update skips all control, as when paused.
	/// </summary>
	bool isOther = false;

	/// <summary>
	/// Lets the frame in which health plus armor first reaches zero still run as alive. From the
	/// next frame on, the death branch runs.
	/// </summary>
	bool died = false;
	
	public GameObject navmeshGuy;

	/// <summary>
	/// The order below matters: health sync and HUD, damage reactions, the weapon swap, one fire
	/// call with tearBoost applied, bombs, the pickup raycast, powerup, look, move and bob.
	/// lastHealth is saved last so the next frame can detect damage.
	/// </summary>
	private void Update(){
		if(blackHole){
			// Moves the transform directly, not through controller.Move, so the fall ignores
			// collisions.
			myTransform.position -= new Vector3(0, 1, 0) * Time.deltaTime * 20;
		}
		if(menu.paused == false && isOther == false && blackHole == false){
			// A negative max health is moved out of armor, or out of bombs under kamikaze. For
			// example, maxHealth −2 removes 2 armor and leaves maxHealth at 0. The int cast
			// truncates, so −1.5 costs 1 bomb.
			if(myHealth.maxHealth < 0){
				if(kamikaze == false){
					myHealth.armor += myHealth.maxHealth;
				}
				else{
					bombs += (int)myHealth.maxHealth;
				}
				myHealth.maxHealth = 0;
			}
			
			if(kamikaze == false){
				health = (int)myHealth.currentHealth;
				armor = (int)myHealth.armor;
				
				myHealth.currentHealth = health;
				myHealth.armor = armor;
			}
			else{
				health = 0;
				armor = 0;
			}
			
			// The drain pauses while godmode is the active powerup.
			if(vampire && usedPowerup != "godmode"){
				vampireCountdown -= Time.deltaTime;
				
				if(vampireCountdown < 0){
					if(kamikaze == false){
						myHealth.currentHealth -= 1;
					}
					else{
						// Under kamikaze this comes off armor, which the damage check below
						// compares with lastHealth. It therefore counts as a hit: with loop 0 and
						// no fool, bombs drop by 1 and a hurt explosion spawns.
						myHealth.armor -= 1;
					}
					vampireCountdown = 5;
				}
			}
			
			if(kamikaze == false){
				hlth.text = health.ToString() + "/" + myHealth.maxHealth.ToString();
				armr.text = armor.ToString();
			}
			else{
				hlth.text = "0/" + myHealth.maxHealth.ToString();
				armr.text = "bombs";
			}
			
			
			
			bmbs.text = bombs.ToString();
			
			mny.text = money.ToString();
			
			if(superCharge > maxSuperCharge && bottleOpener == false){
				superCharge = maxSuperCharge;
			}
			
			super.text = superCharge.ToString();
			
			// At health 2, 1 and 0 damage gains 0.25, 0.5 and 1. Under kamikaze health reads 0, so
			// the bonus is always 1.
			if(tearstone){
				if(health == 2){
					tearBoost = 0.25f;
				}
				else if(health == 1){
					tearBoost = 0.5f;
				}
				else if(health == 0){
					tearBoost = 1;
				}
				else{
					tearBoost = 0;
				}
			}
			else{
				tearBoost = 0;
			}
			
			if(used)	power.text = ((int)powerupCooldown).ToString();
			
			if(myHealth.currentHealth + myHealth.armor > 0 || died == false){
				if(myHealth.currentHealth + myHealth.armor <= 0){
					died = true;
				}
				
				// When health falls below 2, armor gains 3 once. Healing back to above 1 allows it
				// again.
				if(lighthouse){
					if(myHealth.currentHealth < 2 && canLighthouse){
						myHealth.armor += 3;
						canLighthouse = false;
					}
					if(myHealth.currentHealth > 1){
						canLighthouse = true;
					}
				}
				
				screenShake();
				
				// Under kamikaze each damaged frame spawns an explosion (+1 poison with
				// poisonBombs, double damage with powderKeg) and costs 1 + 2 * loop bombs, plus 1
				// with fool. For example, loop 2 with fool costs 6. piracy pays 10 money per
				// damaged frame.
				if(myHealth.currentHealth + myHealth.armor < lastHealth){
					if(kamikaze){
						GameObject blewup;
						blewup = Instantiate(hurtExplosion, myTransform.position, myTransform.rotation) as GameObject;
						if (poisonBombs)
						{
							blewup.GetComponent<explosion>().poison += 1;
						}
						if (powderKeg)
						{
							blewup.GetComponent<explosion>().damage *= 2;
						}

						bombs -= 1;
						
						bombs -= 2 * loop;
						
						if (fool){
							bombs -= 1;
						}
					}
						
					showDamage = 0.25f;
					
					if(piracy)	money += 10;
				}
				
				showDamage -= Time.deltaTime;
				
				if(showDamage > 0){
					damageIndicator.SetActive(true);
				}
				else{
					damageIndicator.SetActive(false);
				}
				
				if(kamikaze){
					myHealth.armor = bombs;
					myHealth.currentHealth = 0;
				}
				
				// lefthand keeps the alt gun in hand with full charge every frame, and the swap
				// condition below ignores the button.
				if(lefthand){
					usingMain = false;
					superCharge = 100;
				}
				
				// Toggles between guns, clears fullyCharged, resets the sickle pose and, for the
				// sickle only, its charge. It also restarts the rocket reload clip from the saved
				// point when one was in progress.
				if(Input.GetButtonDown("Activate Superweapon") && !lefthand && myAltGun != string.Empty){
					usingMain = !usingMain;
					fullyCharged = false;
					
					sickle.localRotation = Quaternion.Euler(new Vector3(39, 180, 270));
					
					if(myGun == "Sickle")	fireRate = 0;
					
					if(reloadAnimTime != 0){
						rocketLauncher.animation["The_BFG_load"].time = reloadAnimTime;
						rocketLauncher.animation.Play();
					}
					
					if(!usingMain){
						if(myAltGun == string.Empty)	usingMain = true;
						
						if(myGun == "Shotgun"){
							shotty.gameObject.SetActive(false);
						}
						else if(myGun == "M14"){
							m14.gameObject.SetActive(false);
						}
						else if(myGun == "Crossbow"){
							crossbow.gameObject.SetActive(false);
						}
						else if(myGun == "Gilead's Gun"){
							gilead.gameObject.SetActive(false);
						}
						else if(myGun == "Grenade Launcher"){
							nadeLauncher.gameObject.SetActive(false);
						}
						else if(myGun == "Sickle"){
							sickle.gameObject.SetActive(false);
						}
						else if(myGun == "Rocket Launcher"){
							rocketLauncher.gameObject.SetActive(false);
						}
						else if(myGun == "Trident"){
							trident.gameObject.SetActive(false);
						}
						else if(myGun == "Laser Shotgun"){
							lasershotty.gameObject.SetActive(false);
						}
						else if(myGun == "Flak Cannon"){
							flakCannon.gameObject.SetActive(false);
						}
						
						if(myAltGun == "Blowfish Gun"){
							blowfishGun.gameObject.SetActive(true);
						}
						if(myAltGun == "Laser Rifle"){
							laserRifle.gameObject.SetActive(true);
						}
						if(myAltGun == "Tenchi Sword"){
							tenchiSword.gameObject.SetActive(true);
						}
						if(myAltGun == "Hanz Pistol"){
							hanzPistol.gameObject.SetActive(true);
						}
						if(myAltGun == "Cannon"){
							cannon.gameObject.SetActive(true);
						}
						if(myAltGun == "Annihilator"){
							blackHoleGun.gameObject.SetActive(true);
						}
						if(myAltGun == "Recoil Rifle"){
							recoilRifle.gameObject.SetActive(true);
						}
					}
					if(usingMain){
						if(myGun == "Shotgun"){
							shotty.gameObject.SetActive(true);
						}
						else if(myGun == "M14"){
							m14.gameObject.SetActive(true);
						}
						else if(myGun == "Crossbow"){
							crossbow.gameObject.SetActive(true);
						}
						else if(myGun == "Gilead's Gun"){
							gilead.gameObject.SetActive(true);
						}
						else if(myGun == "Grenade Launcher"){
							nadeLauncher.gameObject.SetActive(true);
						}
						else if(myGun == "Sickle"){
							// The held sickle reappears only if no thrown "SICKLE" object exists,
							// and the trident only if it has not been thrown.
							if(GameObject.Find("SICKLE") == null){
								sickle.gameObject.SetActive(true);
							}
						}
						else if(myGun == "Rocket Launcher"){
							rocketLauncher.gameObject.SetActive(true);
						}
						else if(myGun == "Laser Shotgun"){
							lasershotty.gameObject.SetActive(true);
						}
						else if(myGun == "Flak Cannon"){
							flakCannon.gameObject.SetActive(true);
						}
						else if(myGun == "Trident"){
							if(hasTrident){
								trident.gameObject.SetActive(true);
							}
						}
						
						if(myAltGun == "Blowfish Gun"){
							blowfishGun.gameObject.SetActive(false);
						}
						if(myAltGun == "Laser Rifle"){
							laserRifle.gameObject.SetActive(false);
						}
						if(myAltGun == "Tenchi Sword"){
							tenchiSword.gameObject.SetActive(false);
						}
						if(myAltGun == "Hanz Pistol"){
							hanzPistol.gameObject.SetActive(false);
						}
						if(myAltGun == "Cannon"){
							cannon.gameObject.SetActive(false);
						}
						if(myAltGun == "Annihilator"){
							blackHoleGun.gameObject.SetActive(false);
						}
						if(myAltGun == "Recoil Rifle"){
							recoilRifle.gameObject.SetActive(false);
						}
					}
				}
				
				if(Input.GetButton("Fire") || Input.GetButton("Bomb")){
					firedInRoom = true;
				}
				if(Input.GetButton("Jump")){
					jumpedOnFloor = true;
				}
				// Raises an achievement flag when Fire is held with the alt gun in hand and charge
				// at exactly 0.
				if(Input.GetButton("Fire") && usingMain == false && superCharge == 0){
					GameObject.Find("Achievements").GetComponent<achievementData>().tyrus	= true;
				}
				
				
				// tearBoost is added only for the duration of the fire calls and removed after them,
				// so projectiles spawned this frame carry it but the stored damage value does not
				// drift upward frame after frame.
				damage += tearBoost;
				
				// For example, 0.5 rage bonus takes 20 s to fade.
				if(rageyness > 0)	rageyness -= Time.deltaTime * 0.025f;
				
				if(!rage)			rageyness = 0;
				
				// Only the gun in hand runs its fire method. The other counter drains at unscaled
				// time, so the other gun's cooldown keeps running while it is holstered.
				if(usingMain){
					altFireRate -= Time.deltaTime;
					if(myGun == "Shotgun"){
						fireShotgun();
					}
					else if(myGun == "M14"){
						fireM14();
					}
					else if(myGun == "Crossbow"){
						fireCrossbow();
					}
					else if(myGun == "Gilead's Gun"){
						fireGilead();
					}
					else if(myGun == "Grenade Launcher"){
						fireNadeLauncher();
					}
					else if(myGun == "Sickle"){
						fireSickle();
					}
					else if(myGun == "Rocket Launcher"){
						fireRockets();
					}
					else if(myGun == "Trident"){
						fireTrident();
					}
					else if(myGun == "Laser Shotgun"){
						fireLaserShotgun();
					}
					else if(myGun == "Flak Cannon"){
						fireFlakCannon();
					}
				}
				else{
					fireRate -= Time.deltaTime;
					if(myAltGun == "Blowfish Gun"){
						fireBlowfishGun();
					}
					if(myAltGun == "Laser Rifle"){
						fireLaserRifle();
					}
					if(myAltGun == "Tenchi Sword"){
						fireTenchiSword();
					}
					if(myAltGun == "Hanz Pistol"){
						fireHanzPistol();
					}
					if(myAltGun == "Cannon"){
						fireCannon();
					}
					if(myAltGun == "Annihilator"){
						fireBlackHoleGun();
					}
					if(myAltGun == "Recoil Rifle"){
						fireRecoilRifle();
					}
				}
				
				damage -= tearBoost;
				
				// Thrown bombs use the same prefab choice as the launcher, but take only +1 poison
				// with poisonBombs and no damage scaling. They leave at 10 units per second, plus
				// 10 each for spinach and turtleShell, so 30 with both.
				if(bombs > 0 && Input.GetButtonDown("Bomb")){
					usedNonMele = true;
					
					GameObject thrownBomb;
					
					if(cherrybomb){
						if(hanzChainsaws){
							if(turtleShell){
								thrownBomb = Instantiate(turtleShellchainsawCherryBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
							}
							else{
								thrownBomb = Instantiate(cherrysaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
							}
						}
						else if(turtleShell){
							thrownBomb = Instantiate(turtleShellCherryBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
						}
						else{
							thrownBomb = Instantiate(cherry, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
						}
					}
					else{
						if(hanzChainsaws){
							if(turtleShell){
								thrownBomb = Instantiate(turtleShellChainSaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
							}
							else{
								thrownBomb = Instantiate(chainsaw, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
							}
						}
						else if(turtleShell){
							thrownBomb = Instantiate(turtleShellBomb, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
						}
						else{
							thrownBomb = Instantiate(grenade, cameraTransform.position + cameraTransform.forward/2, Quaternion.identity) as GameObject;
						}
					}
					
					if(poisonBombs)	thrownBomb.GetComponent<bomb>().poison += 1;

					if(powderKeg)	thrownBomb.GetComponent<bomb>().powderKeg = true;

					if(bubbleGum)	thrownBomb.GetComponent<bomb>().bubbleGum = true;
					
					
					thrownBomb.rigidbody.velocity = cameraTransform.forward * 10;
					if(spinach){
						thrownBomb.rigidbody.velocity += cameraTransform.forward * 10;
					}
					if(turtleShell){
						thrownBomb.rigidbody.velocity += cameraTransform.forward * 10;
					}
					
					
					if(skull)		thrownBomb.rigidbody.useGravity = false;
					
					--bombs;
				}
				
				// Cleared every alive frame so the prompt disappears as soon as the 3-unit ray
				// leaves the tagged object.
				msg = string.Empty;
				
				if(Physics.Raycast(cameraTransform.position, cameraTransform.forward, out hit, 3.0f)){
					if(hit.collider.tag == "Item"){
						msg = "Press [Use] to pick up " + hit.collider.gameObject.GetComponent<itemPickup>().getName();
						
						if(Input.GetButtonDown("Use")){
							// Under kamikaze, bombs are passed where health would go.
							if(kamikaze == false)	hit.collider.gameObject.GetComponent<itemPickup>().pickUp(money, health);
							else 					hit.collider.gameObject.GetComponent<itemPickup>().pickUp(money, bombs);
						}
					}
					
					if(hit.collider.tag == "Powerup"){
						msg = "Press [Use] to pick up " + hit.collider.gameObject.GetComponent<powerupPickeruper>().getName();
						
						if(Input.GetButtonDown("Use")){
							hit.collider.gameObject.GetComponent<powerupPickeruper>().pickUp(gameObject, currentPowerup);
						}
					}
					
					if(hit.collider.tag == "Lever"){
						msg = "Press [Use] to pull lever ($10)";
						if(Input.GetButtonDown("Use")){
							
							// The pull costs 10. The check below runs on the new balance, so 15
							// money pays, leaves 5 and also sets addicted; a press at 5 money pays
							// nothing and sets addicted.
							if(money >= 10){
								spentMoney = true;
								hit.collider.transform.parent.gameObject.GetComponent<oneArmedBandit>().gamble();
								money -= 10;
							}
							if(money < 10){
								GameObject.Find("Achievements").GetComponent<achievementData>().addicted = true;
							}
							
						}
					}
				}
				
				// look must run before move, because move rebuilds the camera rotation from the
				// quaternions look computes this frame.
				powerup();
				
				look();
				
				move();
				
				bob();
				
				// Saved after everything else, including pickups and powerups, so any health they
				// change this frame counts as the new baseline and not as damage.
				lastHealth = myHealth.currentHealth + myHealth.armor;
			}
			else{
				// With starfish, one frame calls die(false) and clears the item. If health is not
				// restored, the next frame's check calls die(true).
				if(starfish){
					StartCoroutine(menu.die(false));
					starfish = false;
				}
				else		StartCoroutine(menu.die(true));
			}
		}
		else{
			// While paused or sinking, any charge is dropped and the crossbow draw rewinds each
			// frame, so no charged shot survives the pause.
			fireRate = 0;
			fullyCharged = false;
							
			crossbow["crossbow"].speed = -20;
			crossbow.Play();
		}
	}
	
	/// <summary>
	/// Hides every main gun model, drops the current gun as a free pickup at the collider in hit,
	/// stores the new name, resets the charge counters and shows the new model only if the main gun
	/// is in hand. A name matching no branch drops nothing and shows nothing.
	/// </summary>
	public void changeWeapon(string newGun){
		shotty.gameObject.SetActive(false);
		m14.gameObject.SetActive(false);
		crossbow.gameObject.SetActive(false);
		gilead.gameObject.SetActive(false);
		nadeLauncher.gameObject.SetActive(false);
		sickle.gameObject.SetActive(false);
		rocketLauncher.gameObject.SetActive(false);
		trident.gameObject.SetActive(false);
		lasershotty.gameObject.SetActive(false);
		flakCannon.gameObject.SetActive(false);
	
		if(myGun == "Shotgun"){
			GameObject old = Instantiate(shottyPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "M14"){
			GameObject old = Instantiate(m14Pickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Crossbow"){
			GameObject old = Instantiate(crossbowPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Gilead's Gun"){
			GameObject old = Instantiate(gileadPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Grenade Launcher"){
			GameObject old = Instantiate(nadeLauncherPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Sickle"){
			GameObject old = Instantiate(sicklePickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Rocket Launcher"){
			GameObject old = Instantiate(rocketPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Trident"){
			GameObject old = Instantiate(tridentPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Laser Shotgun"){
			GameObject old = Instantiate(laserShottyPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		else if(myGun == "Flak Cannon"){
			GameObject old = Instantiate(flakCannonPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		
		myGun = newGun;
		
		fireRate = 0;
		fullyCharged = false;
		
		if(usingMain){
			if(myGun == "Shotgun"){
				shotty.gameObject.SetActive(true);
			}
			else if(myGun == "M14"){
				m14.gameObject.SetActive(true);
			}
			else if(myGun == "Crossbow"){
				crossbow.gameObject.SetActive(true);
			}
			else if(myGun == "Gilead's Gun"){
				gilead.gameObject.SetActive(true);
			}
			else if(myGun == "Grenade Launcher"){
				nadeLauncher.gameObject.SetActive(true);
			}
			else if(myGun == "Sickle"){
				sickle.gameObject.SetActive(true);
			}
			else if(myGun == "Rocket Launcher"){
				rocketLauncher.gameObject.SetActive(true);
				// Plays the load clip so a newly picked rocket launcher starts with a reload
				// before its first shot.
				rocketLauncher.animation.Play();
			}
			else if(myGun == "Trident"){
				trident.gameObject.SetActive(true);
			}
			else if(myGun == "Laser Shotgun"){
				lasershotty.gameObject.SetActive(true);
			}
			else if(myGun == "Flak Cannon"){
				flakCannon.gameObject.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Same swap as changeWeapon for the alt slot. It also updates the HUD icon even while the main
	/// gun is in hand, so the icon always shows the carried alt gun.
	/// </summary>
	public void changeAltWeapon(string newGun){
		blowfishGun.gameObject.SetActive(false);
		recoilRifle.gameObject.SetActive(false);
		laserRifle.gameObject.SetActive(false);
		tenchiSword.gameObject.SetActive(false);
		hanzPistol.gameObject.SetActive(false);
		cannon.gameObject.SetActive(false);
		blackHoleGun.gameObject.SetActive(false);
		
		blowfishIcon.gameObject.SetActive(false);
		laserrifleIcon.gameObject.SetActive(false);
		tenchiswordIcon.gameObject.SetActive(false);
		hanzPistolIcon.gameObject.SetActive(false);
		cannonIcon.gameObject.SetActive(false);
		blackHoleIcon.gameObject.SetActive(false);
		recoilIcon.gameObject.SetActive(false);
		
		if(myAltGun == "Blowfish Gun"){
			GameObject old = Instantiate(blowfishgunPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Laser Rifle"){
			GameObject old = Instantiate(laserriflePickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Tenchi Sword"){
			GameObject old = Instantiate(tenchiswordPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Hanz Pistol"){
			GameObject old = Instantiate(hanzPistolPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Cannon"){
			GameObject old = Instantiate(cannonPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Annihilator"){
			GameObject old = Instantiate(blackHolePickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		if(myAltGun == "Recoil Rifle"){
			GameObject old = Instantiate(recoilPickup, hit.collider.transform.position, hit.collider.transform.rotation) as GameObject;
			old.GetComponent<itemPickup>().free = true;
		}
		
		myAltGun = newGun;
		
		fireRate = 0;
		fullyCharged = false;
		
		if(!usingMain){
			if(myAltGun == "Blowfish Gun"){
				blowfishGun.gameObject.SetActive(true);
			}
			else if(myAltGun == "Laser Rifle"){
				laserRifle.gameObject.SetActive(true);
			}
			else if(myAltGun == "Tenchi Sword"){
				tenchiSword.gameObject.SetActive(true);
			}
			else if(myAltGun == "Hanz Pistol"){
				hanzPistol.gameObject.SetActive(true);
			}
			else if(myAltGun == "Cannon"){
				cannon.gameObject.SetActive(true);
			}
			else if(myAltGun == "Annihilator"){
				blackHoleGun.gameObject.SetActive(true);
			}
			else if(myAltGun == "Recoil Rifle"){
				recoilRifle.gameObject.SetActive(true);
			}
		}
		
		if(myAltGun == "Blowfish Gun"){
			blowfishIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Laser Rifle"){
			laserrifleIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Tenchi Sword"){
			tenchiswordIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Hanz Pistol"){
			hanzPistolIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Cannon"){
			cannonIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Annihilator"){
			blackHoleIcon.gameObject.SetActive(true);
		}
		else if(myAltGun == "Recoil Rifle"){
			recoilIcon.gameObject.SetActive(true);
		}
	}
	
	public float rotationX = 0.0f;
	public float rotationY = 0.0f;
	
	public float sensitivityX = 15.0f;
	public float sensitivityY = 15.0f;
	
	public float minimumX = -360f;
	public float maximumX = 360f;
	
	public float minimumY = -75f;
	public float maximumY = 75f;
	
	Quaternion xQuaternion;
	Quaternion yQuaternion;
	
	/// <summary>
	/// Gamepad look is scaled down (0.1 horizontal, 0.065 vertical) to sit near the mouse's range,
	/// and invertGrav mirrors both axes while upside down. Pitch is held to a fixed ±80° here. For
	/// example, yaw 365 is wrapped by ClampAngle to 5.
	/// </summary>
	void look(){
		float lookX = Input.GetAxis("Mouse X") + Input.GetAxis("Gamepad look horizontal") * 0.1f;
		
		rotationX += lookX * sensitivityX * invertGrav;
		
		float lookY = Input.GetAxis("Mouse Y") - Input.GetAxis("Gamepad look vertical") * 0.065f;
		
		rotationY += lookY * sensitivityY * invertGrav;
		
		rotationX = ClampAngle (rotationX, minimumX, maximumX);
		rotationY = ClampAngle (rotationY, -80f, 80f);
		
		xQuaternion = Quaternion.AngleAxis (rotationX, Vector3.up);
		yQuaternion = Quaternion.AngleAxis (rotationY, -Vector3.right);

		// Applied here for the frame, then replaced in move by yaw, pitch and the gravity roll.
		cameraTransform.localRotation = xQuaternion * yQuaternion;
		
		if(oculusTime){
		}
	}
	
	public float bobbingSpeed = 0.18f;
	public float bobbingAmount = 0.2f;
	public float midpoint;
	
	float timerX = 0.0f;
	float timerY = 0.0f;

	float wavesliceX = 0.0f;
	float wavesliceY = 0.0f;

	Transform gunTransform;

	float translateChangeX = 0.0f;
	float translateChangeY = 0.0f;

	bool landed = false;
	float jumpOffset = 0;

	/// <summary>
	/// Moves the camera and gun for landing and walking. After a jump, touching ground eases
	/// jumpOffset to −0.5 (+0.5 inverted), marks landed and then eases back to 0, while the air
	/// eases it to 0.25. Walking adds sine waves whose size grows with bobbingAmount, controller
	/// speed and input strength.
	/// </summary>
	void bob(){
		if(grounded){
			if(landed == false){
				if(invertGrav == 1){
					jumpOffset = Mathf.Lerp(jumpOffset, -0.5f, Time.deltaTime * 10);
					
					// The tolerance grows with frame time so a long frame still finishes the dip.
					if(Mathf.Abs(jumpOffset - -0.5f) < Time.deltaTime * 11){
						landed = true;
					}
				}
				else{
					jumpOffset = Mathf.Lerp(jumpOffset, 0.5f, Time.deltaTime * 10);
					
					if(Mathf.Abs(jumpOffset - 0.5f) < Time.deltaTime * 11){
						landed = true;
					}
				}
			}
			else{
				jumpOffset = Mathf.Lerp(jumpOffset, 0.0f, Time.deltaTime * 5);
			}
			
			wavesliceX = 0.0f;
			wavesliceY = 0.0f;	
			
			// Standing still resets both timers, so the next step's wave starts from sin(0) = 0.
			if(Mathf.Abs(inputX) == 0 && Mathf.Abs(inputY) == 0){
				timerX = 0.0f;
				timerY = 0.0f;
			}
			else{
				wavesliceX = Mathf.Sin(timerX);
				wavesliceY = Mathf.Sin(timerY);
				
				timerX = timerX + (bobbingSpeed/2) * Time.deltaTime;
				// The vertical wave runs at twice the horizontal rate, giving two up-down bobs per
				// side-to-side sway.
				timerY = timerY + (bobbingSpeed) * Time.deltaTime;

				if(timerX > Mathf.PI * 2){
					timerX = timerX - (Mathf.PI * 2);
				}
				
				if(timerY > Mathf.PI * 2){
					timerY = timerY - (Mathf.PI * 2);
				}
			}
			
			// When both sines are exactly 0, as on the first moving frame, the previous offsets
			// are kept.
			if (wavesliceY != 0 || wavesliceX != 0){
				translateChangeX = wavesliceX * bobbingAmount * controller.velocity.magnitude;
				translateChangeY = wavesliceY * bobbingAmount * controller.velocity.magnitude;
				
				float totalAxes = Mathf.Abs(inputX) + Mathf.Abs(inputY);
				
				totalAxes = Mathf.Clamp(totalAxes, 0.0f, 1.0f);
				
				translateChangeX *= totalAxes;
				translateChangeY *= totalAxes;
			}
		}
		else{
			jumpOffset = Mathf.Lerp(jumpOffset, 0.25f, Time.deltaTime * 10);
        	landed = false;
        	// Setting timerY to π means the vertical wave resumes at sin(π) = 0 after landing and
        	// dips first.
        	timerY = Mathf.PI;
       		// These shrink by 75% each frame, not each second, so the sway fades in a few frames
       		// at any frame rate.
       		translateChangeX *= 0.25f;
       		translateChangeY *= 0.25f;
		}
		
		if(oculusTime == false)	cameraTransform.localPosition = new Vector3(translateChangeX, midpoint + translateChangeY + jumpOffset, 0) + camShake;
		// The gun sways opposite to the camera horizontally, and the whole offset is divided by 4.
		// For example, translateChangeX 0.4 gives gun x −0.025.
		gunParent.localPosition = new Vector3(-translateChangeX/4, -0.25f + translateChangeY + jumpOffset, 0) / 4;
	}
	
	/// <summary>
	/// Wraps only one turn before clamping. With the ±360 limits used for yaw, 725 becomes 365 and
	/// is then clamped to 360.
	/// </summary>
	public static float ClampAngle (float angle, float min, float max){
		if(angle < -360F)
			angle += 360F;
		if(angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}
}
