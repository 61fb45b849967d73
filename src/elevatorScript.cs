/*
 * Drives an elevator that ends each floor. A player walking into a non-spawn elevator closes it,
 * and after five seconds inside it either finishes the run (final boss elevator) or becomes the
 * next floor's spawn elevator. Start reads the floor number once from the floorGenerator on "Spawn
 * Room(Clone)" and uses it to pick which numbered indicator light is red and where the spinner
 * points. Update then eases the spinner toward the next floor's angle while the player waits.
 * OnTriggerEnter sets playerIsIn, which Update needs before anything happens, and setting
 * isSpawnPoint at the end of a ride shuts both down.
 */
using UnityEngine;

public class elevatorScript : MonoBehaviour {
	
	/// <summary>
	/// True for the elevator the player arrives in: Start opens it, the trigger ignores the player,
	/// and Update skips the ride logic.
	/// </summary>
	public bool isSpawnPoint;
	public bool finalBoss;
	public GameObject credits;
	/// <summary>
	/// Makes Start open the doors even when not a spawn point. It also lets a floor-8 ride continue
	/// to floor 1 and keeps the elevator in place instead of moving it onto the old spawn elevator.
	/// </summary>
	public bool SECRET;
	/// <summary>
	/// When set, a finished ride adds 10 bombs and 10 armor to the player.
	/// </summary>
	public bool SUPER;
	
	AudioSource myAudio;
	
	/// <summary>
	/// Floor number cached in Start and assigned nowhere else, so Update's branches keep using the
	/// floor this elevator was entered on.
	/// </summary>
	int lvl;
	
	/// <summary>
	/// The Spinner child under Floor Indicator; its rotation about the local z axis points at the
	/// floor numbers.
	/// </summary>
	Transform indicator;
	
	bool opened;
	
	public Material red;
	public Material white;
	
	// Use this for initialization
	void Start () {
		
		
		myAudio = GetComponent<AudioSource>();
		
		
		// Both clips play a single time rather than looping.
		animation["elevator_open"].wrapMode = WrapMode.Once;
		animation["elevator_close"].wrapMode = WrapMode.Once;
		// Speed 10 runs the close clip ten times faster, so a non-spawn elevator starts shut
		// almost at once.
		animation["elevator_close"].speed = 10;
		if(!isSpawnPoint){
			animation.Play("elevator_close");
		}else{
			animation.Play("elevator_open");
		}
		// Runs after the branch above, so a secret elevator ends up playing the open clip
		// whichever way isSpawnPoint is set.
		if(SECRET){
			animation.Play("elevator_open");
		}
		// Needs a "Spawn Room(Clone)" object with a floorGenerator to exist when Start runs; its
		// level picks the light and angle below.
		lvl = GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level;
		indicator = transform.FindChild("Floor Indicator").FindChild("Spinner");
		// Angles for floors 1 to 8 are 0, -12.5, -27, -43, -138, -156, -170 and -180 degrees; any
		// other level leaves the lights and spinner untouched.
		if(lvl == 1){
			transform.FindChild("Floor Indicator").FindChild("1").renderer.material = red;			
			indicator.localRotation = Quaternion.AngleAxis(0,Vector3.forward);
		}else if(lvl == 2){
			transform.FindChild("Floor Indicator").FindChild("2").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-12.5f,Vector3.forward);
		}else if(lvl == 3){
			transform.FindChild("Floor Indicator").FindChild("3").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-27,Vector3.forward);
		}else if(lvl == 4){
			transform.FindChild("Floor Indicator").FindChild("4").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-43,Vector3.forward);
		}else if(lvl == 5){
			transform.FindChild("Floor Indicator").FindChild("5").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-138,Vector3.forward);
		}else if(lvl == 6){
			transform.FindChild("Floor Indicator").FindChild("6").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-156,Vector3.forward);
		}else if(lvl == 7){
			transform.FindChild("Floor Indicator").FindChild("7").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-170,Vector3.forward);
		}else if(lvl == 8){
			transform.FindChild("Floor Indicator").FindChild("8").renderer.material = red;
			indicator.localRotation = Quaternion.AngleAxis(-180,Vector3.forward);
		}
	}
	/// <summary>
	/// Set by OnTriggerEnter when the player walks in; Update does nothing until then.
	/// </summary>
	bool playerIsIn;
	/// <summary>
	/// Seconds spent inside; it only grows, and the ride completes on the first frame it passes 5.
	/// </summary>
	float stayTime;
	void Update () {
		if(playerIsIn){
			if(!isSpawnPoint){
				stayTime+= Time.deltaTime;		//spirit guy shtuff
				// Any object named "ghost(Clone)" is removed while the player waits, and this also
				// sets the whoYaGonnaCall achievement.
				if(GameObject.Find("ghost(Clone)")){
					GameObject.Find("Achievements").GetComponent<achievementData>().whoYaGonnaCall = true;
					Destroy(GameObject.Find("ghost(Clone)"));				
				}
				// Each branch eases the spinner from this floor's angle toward the next floor's.
				// Lerp with Time.deltaTime * 0.33 covers about 0.55% of the remaining angle per
				// frame at 60 fps, so the motion slows near the target, reaching roughly 81% of
				// the way after five seconds.
				if(lvl == 1){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-12.5f,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 2){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-27,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 3){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-43,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 4){
					// Uses the 0.5 factor for the 95-degree swing from -43 to -138.
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-138,Vector3.forward),Time.deltaTime * 0.5f);
				}else if(lvl == 5){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-156,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 6){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-170,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 7 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0){		//GEMINI ZERO: easy mode compatibility
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(-180,Vector3.forward),Time.deltaTime * 0.33f);
				}else if(lvl == 8 && SECRET){
					indicator.localRotation = Quaternion.Lerp(indicator.localRotation,Quaternion.AngleAxis(0,Vector3.forward),Time.deltaTime * 0.75f);
				}
				// Runs once per ride: both branches below end by destroying this object or setting
				// isSpawnPoint, which stops this block.
				if(stayTime > 5){	//they can move now
					// Calls floorEnd and then floorStart on the player's controls, in that order,
					// before ending the run or building the next floor.
					GameObject.Find("Player").GetComponent<controls>().floorEnd();
					GameObject.Find("Player").GetComponent<controls>().floorStart();
					// Final elevator: spawns the credits, grants end-of-run achievements and
					// tokens, saves them and removes itself.
					if(finalBoss){
						Instantiate(credits);
						//achievements
						if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 7){									
							// Ending on level 7 gives the victory flag and one token.
							GameObject.Find("Achievements").GetComponent<achievementData>().victory = true;	
							GameObject.Find("Menu").GetComponent<menuScript>().tokens++;
						}
						if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0){ //enables maximum hell mode achievements	//GEMINI ZERO: easy mode compatibility
							// Level 8 outside mode 0 gives trueVictory, two tokens and one more
							// hardcore win, plus frugal if the player spent no money.
							GameObject.Find("Achievements").GetComponent<achievementData>().trueVictory = true;
							GameObject.Find("Menu").GetComponent<menuScript>().tokens+=2;
							GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreWins++;
							if(!GameObject.Find("Player").GetComponent<controls>().spentMoney){
								GameObject.Find("Achievements").GetComponent<achievementData>().frugal = true;
							}
							// completionist needs no object named "Found" in the scene and no
							// skipped rooms.
							if(!GameObject.Find("Found")){
								if(!GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().hasSkippedRooms){
									GameObject.Find("Achievements").GetComponent<achievementData>().completionist = true;
								}
							}
						}
						// Each character name sets its own flag, and also its hardcore flag on
						// level 8 outside mode 0; the checks are separate ifs, but only the one
						// matching the character string passes.
						if(GameObject.Find("Player").GetComponent<controls>().character == "Bouncer"){
							GameObject.Find("Achievements").GetComponent<achievementData>().bouncer = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreBouncer = true;
						}if(GameObject.Find("Player").GetComponent<controls>().character == "Tank"){
							GameObject.Find("Achievements").GetComponent<achievementData>().tank = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreTank = true;
						}if(GameObject.Find("Player").GetComponent<controls>().character == "Gorton"){
							GameObject.Find("Achievements").GetComponent<achievementData>().gorton = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreGorton = true;
						}if(GameObject.Find("Player").GetComponent<controls>().character == "Dynomite"){
							GameObject.Find("Achievements").GetComponent<achievementData>().dynomite = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreDynomite = true;
						}if(GameObject.Find("Player").GetComponent<controls>().character == "Bowie"){
							GameObject.Find("Achievements").GetComponent<achievementData>().bowie = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreBowie = true;
						}if(GameObject.Find("Player").GetComponent<controls>().character == "Gilead"){
							GameObject.Find("Achievements").GetComponent<achievementData>().gilead = true;
							if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().level == 8 && GameObject.Find("Menu").GetComponent<menuScript>().mode != 0)
								GameObject.Find("Achievements").GetComponent<achievementData>().hardcoreGilead = true;
						}
						// pickyEater goes to players who took no items; gottaGoFast below needs
						// sonictimer still above zero.
						if(!GameObject.Find("Player").GetComponent<controls>().takenItems){
							GameObject.Find("Achievements").GetComponent<achievementData>().pickyEater = true;
						}
						if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().sonictimer > 0){
							GameObject.Find("Achievements").GetComponent<achievementData>().gottaGoFast = true;							
						}
						// saveCheevos runs after every flag above is set and before the object is
						// destroyed.
						GameObject.Find("Achievements").GetComponent<achievementData>().saveCheevos();
						// Sets the floorGenerator's ghostTimer to 5000 as the run ends.
						GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().ghostTimer = 5000;
						Destroy(gameObject);
						playerIsIn = false;
					}else{
						// Non-final elevator: the current floor's light turns white and the next
						// one's turns red. Floors 2, 4, 6 and 7 also set progress achievements,
						// and the floor-8 light only moves to 1 in a secret elevator.
						if(lvl == 1){
							transform.FindChild("Floor Indicator").FindChild("1").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("2").renderer.material = red;
						}else if(lvl == 2){
						//achievements						
							transform.FindChild("Floor Indicator").FindChild("2").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("3").renderer.material = red;
							GameObject.Find("Achievements").GetComponent<achievementData>().progress = true;
						}else if(lvl == 3){
							transform.FindChild("Floor Indicator").FindChild("3").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("4").renderer.material = red;
						}
						
						else if(lvl == 4){
							//achievements						
							transform.FindChild("Floor Indicator").FindChild("4").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("5").renderer.material = red;
							GameObject.Find("Achievements").GetComponent<achievementData>().welcomeToNaziHell = true;
						}
						
						else if(lvl == 5){
							transform.FindChild("Floor Indicator").FindChild("5").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("6").renderer.material = red;
						}
						
						else if(lvl == 6){
							//achievements						
							transform.FindChild("Floor Indicator").FindChild("6").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("7").renderer.material = red;
							GameObject.Find("Achievements").GetComponent<achievementData>().naziKiller = true;
						}
						
						else if(lvl == 7){
							//achievements						
							transform.FindChild("Floor Indicator").FindChild("7").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("8").renderer.material = red;						
							GameObject.Find("Achievements").GetComponent<achievementData>().theresMore = true;
						}
						
						else if(lvl == 8 && SECRET){
							transform.FindChild("Floor Indicator").FindChild("8").renderer.material = white;
							transform.FindChild("Floor Indicator").FindChild("1").renderer.material = red;						
						}
						// Saves whichever progress flag the branch above set.
						GameObject.Find("Achievements").GetComponent<achievementData>().saveCheevos();
						// Reparented under the spawn room before the next level is generated.
						transform.parent = GameObject.Find("Spawn Room(Clone)").transform;
						if(!SECRET){
							// The elevator moves onto the old spawn elevator's spot and the player
							// shifts by the same offset, so the player keeps their place inside
							// the car. Example: spawn elevator at (0,0,0), this one at (40,0,10):
							// diff is (-40,0,-10), and a player at (41,0,11) lands at (1,0,1).
							Vector3 diff = GameObject.Find("Spawn Elevator").transform.position - transform.position;
							transform.position = GameObject.Find("Spawn Elevator").transform.position;
							GameObject.Find("Player").transform.position += diff;
						}
						// The old spawn elevator is found and destroyed before this object renames
						// itself, so Find returns the old one rather than this one; afterwards
						// this elevator is the one found by that name.
						Destroy(GameObject.Find("Spawn Elevator"));
						name = "Spawn Elevator";
						// Builds the next floor with false passed to generateNextLevel, then
						// clears spawnedDoors on the spawn room's roomData.
						GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().generateNextLevel(false);
						GameObject.Find("Spawn Room(Clone)").GetComponent<roomData>().spawnedDoors = false;
						animation.Play("elevator_open");
						myAudio.Play();
						
						if(SUPER){
							GameObject.Find("Player").GetComponent<controls>().bombs += 10;
							GameObject.Find("Player").GetComponent<health>().armor += 10;
						}
						// From here the elevator counts as a spawn point: the trigger ignores the
						// player and Update skips the ride, so a second ride cannot start.
						isSpawnPoint = true;
					}
				}
			}
		}
	}	
	
	/// <summary>
	/// Reacts only when this is a non-spawn elevator, nobody is inside, and the collider is tagged
	/// Player. It shuts the doors and starts the countdown in Update.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(!isSpawnPoint){
			if(!playerIsIn){
				if(other.tag == "Player"){
					animation.Play("elevator_close");
					playerIsIn = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Resets all eight lights to white, then lights one red and snaps the spinner using the same
	/// angle table as Start. indicator must already be set by Start, and a number outside 1 to 8
	/// leaves every light white with the spinner unmoved.
	/// </summary>
	public void setlevel(int whichLevel){		
		transform.FindChild("Floor Indicator").FindChild("1").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("2").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("3").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("4").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("5").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("6").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("7").renderer.material = white;
		transform.FindChild("Floor Indicator").FindChild("8").renderer.material = white;		
		if(whichLevel == 1){
			transform.FindChild("Floor Indicator").FindChild("1").renderer.material = red;		
			indicator.localRotation = Quaternion.AngleAxis(0,Vector3.forward);
		}else if(whichLevel == 2){
			transform.FindChild("Floor Indicator").FindChild("2").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-12.5f,Vector3.forward);
		}else if(whichLevel == 3){
			transform.FindChild("Floor Indicator").FindChild("3").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-27,Vector3.forward);
		}else if(whichLevel == 4){
			transform.FindChild("Floor Indicator").FindChild("4").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-43,Vector3.forward);
		}else if(whichLevel == 5){
			transform.FindChild("Floor Indicator").FindChild("5").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-138,Vector3.forward);
		}else if(whichLevel == 6){
			transform.FindChild("Floor Indicator").FindChild("6").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-156,Vector3.forward);
		}else if(whichLevel == 7){
			transform.FindChild("Floor Indicator").FindChild("7").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-170,Vector3.forward);
		}else if(whichLevel == 8){
			transform.FindChild("Floor Indicator").FindChild("8").renderer.material = red;	
			indicator.localRotation = Quaternion.AngleAxis(-180,Vector3.forward);
		}
	}
}
