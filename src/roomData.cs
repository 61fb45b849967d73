/*
 * Runs one room of a generated floor. It picks a door or a plug for each of its four exits, works
 * out when the room can be reached, locks the player in on entry, spawns the enemies its spawner
 * markers name, and reopens when the fight is over. Exit i uses the same index in checks, door and
 * plug. Every neighbour test is a 12-unit sphere at checks[i], with each hit walked up to the
 * roomData on its root object. OnTriggerEnter calls shutDoors and starts spawning, Update spawns
 * one enemy per frame, and openDoors fires once enemies reaches zero. The found and cleared
 * objects form a two-state marker that neighbouring rooms read and write directly.
 */
using UnityEngine;

/// <summary>
/// Other rooms look for this component only on the root of a hit collider's hierarchy, so it has to
/// sit on the room's top object; Start detaches the spawn room so that it becomes its own root.
/// </summary>
public class roomData : MonoBehaviour {
	
	/// <summary>
	/// Room kind flags, read by neighbours. A room's scan never opens its door toward an item,
	/// trap, armory or gambling neighbour. The order of checks in spawnDoorsAndPlugs decides which
	/// door a neighbour with several flags gets.
	/// </summary>
	public bool isSpawnRoom, isItemRoom, isBossRoom, isMiniRoom, isTrapRoom, isArmoryRoom, isGamblingRoom, isSuperBossRoom;
	/// <summary>
	/// Progress flags. spawnedDoors gates the one-time door setup, and canSpawnEnemies must be true
	/// before the entry trigger works. spawningEnemies and spawnedEnemies bracket the one-per-frame
	/// spawn loop, opened limits openDoors to one call per fight, and lockedIn ends the neighbour
	/// scan once shutDoors has run.
	/// </summary>
	public bool opened, spawnedDoors, canSpawnEnemies, spawnedEnemies, spawningEnemies, lockedIn;
	/// <summary>
	/// Index of the next spawner to use. openDoors also reads it to tell whether any spawn step
	/// ran, because it stays 0 in a room with no spawners.
	/// </summary>
	public int currentSpawn;
	/// <summary>
	/// Door prefabs, chosen by the kind of room beyond an exit; regularDoor covers every neighbour
	/// with none of the listed flags, the spawn room included.
	/// </summary>
	public GameObject itemRoomDoor, regularDoor, bossDoor, miniBossDoor, trapDoor, armoryDoor, casinoDoor, superDoor;
	/// <summary>
	/// Two markers whose active states record this room's status. found turns on when a neighbour
	/// makes the room reachable or the player has the almanac, and cleared turns on when the player
	/// enters. Each place that sets found first checks that cleared is off.
	/// </summary>
	public GameObject found, cleared;
	/// <summary>
	/// Per-exit arrays indexed together from 0 to 3. door[i] is the door at exit i and may be
	/// replaced by spawnDoorsAndPlugs, plug[i] seals exit i when no room lies beyond, and checks[i]
	/// is the centre of that exit's neighbour test.
	/// </summary>
	public GameObject[]door;
	public GameObject[]plug;
	public Transform[]checks;
	/// <summary>
	/// Starts at 0.5, so doors are not set up until at least half a second of updates have passed.
	/// After that the neighbour scan resets it to 1, so the scan runs about once per second.
	/// </summary>
	float timer = 0.5f;
	
	/// <summary>
	/// Marker objects whose names select the enemy prefab in spawnEnemies; their count is the
	/// starting value of enemies.
	/// </summary>
	public GameObject[]enemySpawners;
	/// <summary>
	/// Enemy prefabs, plus item, the reward object that openDoors switches on in boss, super boss
	/// and mini rooms. Spawner names do not always match these field names; spawnEnemies holds the
	/// mapping.
	/// </summary>
	public GameObject Jim, Gilead, Skully, Bambi, Lecter, Dobee, Iris, Gaangus, Bros, Banshee, Hanz, bloodMoth, rustle, khan, acht, bigb, skortch,
	namenlos, warhead, greebler, poseidon, speiga, omni, dhalia, lilith, tenchi, aurschwip, battleSnail, mermaid, shark, turtle, doctor, scubalien,
	adaru, mommy, daddy, item;
	
	/// <summary>
	/// The controls component on the object named Player; Update repeats the lookup every frame
	/// while this is unset.
	/// </summary>
	private controls playerStats;
	
	/// <summary>
	/// This class assigns it only in Start. Update's reopen check waits for it to reach 0 or less
	/// after spawning has finished.
	/// </summary>
	public int enemies;
	
	/// <summary>
	/// When true, every spawned enemy except Gaangus and Namenlos gets its six drop chances
	/// doubled.
	/// </summary>
	public bool lowerStats;
	
	/// <summary>
	/// openSound plays in openDoors only after at least one spawn step. closeSound plays in
	/// shutDoors only for a combat room that still has enemies.
	/// </summary>
	public AudioClip openSound, closeSound;
	
	// Use this for initialization
	void Start () {
		// Expects an object named Player to exist when the room starts.
		playerStats = GameObject.Find("Player").GetComponent<controls>();
		// Each spawner counts as one enemy, so three spawners give enemies = 3. A room with none
		// starts at 0 and therefore reads as clear to its neighbours from the start.
		enemies = enemySpawners.Length;
		
		// Detaching also makes the spawn room a root object, which is where the neighbour scans of
		// other rooms look for roomData.
		if (isSpawnRoom){
			transform.parent = null; //bug fix for spawn room being destroyed when the generator is killed
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Counts down every frame. Only the neighbour scan resets it, so before doors exist or
		// after lock-in it just keeps falling below zero.
		timer -= Time.deltaTime;
		
		// While the player holds the almanac, every room that is not yet cleared shows its found
		// marker.
		if (playerStats){
			if (playerStats.almanac){
				if (!cleared.activeSelf){
					found.SetActive(true);
				}
			}
		}
		else
			playerStats = GameObject.Find("Player").GetComponent<controls>();
		
		
		// One-time door setup. It waits for the 0.5 s delay and for the floorGenerator on "Spawn
		// Room(Clone)", the name Unity gives a copy of a prefab called Spawn Room, to have
		// bossRoom, miniRoom and itemRoom all set. Because of the && order, the three lookups stop
		// once spawnedDoors is true.
		if (!spawnedDoors && GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().bossRoom && GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().miniRoom &&GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().itemRoom && timer < 0){
			spawnDoorsAndPlugs();
			spawnedDoors = true;
		}
		
		// Neighbour scan, run about once per second until shutDoors locks the player in. For each
		// exit it looks for a room whose enemies count is 0 or less, meaning one that has been
		// fought through or never had spawners.
		if (!lockedIn && timer < 0 && spawnedDoors){
			for (int i = 0; i < 4; i++){
				// The same sphere that spawnDoorsAndPlugs used to decide whether door i exists.
				Collider[]hitColliders = Physics.OverlapSphere(checks[i].position, 12);
		        
		        for (int j = 0; j < hitColliders.Length; j++){
		            Transform parent = hitColliders[j].transform;
		
		            // Climb to the root transform: a hit collider may sit on any child of a room,
		            // but roomData is only looked up on the root.
		            while (parent.parent != null)
		                parent = parent.parent;
					
					if (parent.GetComponent<roomData>()){
						if (parent.GetComponent<roomData>().enemies <= 0){
							// A neighbour with no enemies left and either marker on makes this
							// room found and enables its entry trigger, unless this room is
							// already cleared.
							if (parent.GetComponent<roomData>().found.activeSelf || parent.GetComponent<roomData>().cleared.activeSelf){
								if (!cleared.activeSelf){
									found.SetActive(true);
									cleared.SetActive(false);
									canSpawnEnemies = true;
								}
							}
							// Non-combat neighbours are skipped here. A door toward an item room,
							// for example, stays shut until this room's own openDoors runs.
							if (!parent.GetComponent<roomData>().isItemRoom && !parent.GetComponent<roomData>().isTrapRoom && !parent.GetComponent<roomData>().isArmoryRoom && !parent.GetComponent<roomData>().isGamblingRoom){
								canSpawnEnemies = true;
								// JointMotor is a struct, so it is copied, changed and written
								// back. The values match openDoors: target velocity 50 on the
								// "door" hinge and the "collision" box turned off.
								JointMotor motor = door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor;
								motor.targetVelocity = 50;
								door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor = motor;
								door[i].transform.FindChild("collision").GetComponent<BoxCollider>().enabled = false;
								if (!cleared.activeSelf){
									found.SetActive(true);
									cleared.SetActive(false);
								}
							}
						}
					}
				}
			}
			// Reset after every scan, so the next scan waits one second.
			timer = 1;
		}
		
		// Spawns one enemy per frame. With three spawners, frames 1 to 3 spawn indices 0, 1 and 2
		// and frame 4 sets spawnedEnemies; with none, the first frame sets it straight away.
		if (spawningEnemies && !spawnedEnemies){
			if (currentSpawn >= enemySpawners.Length){
				spawnedEnemies = true;
			}
			else {
				spawnEnemies(currentSpawn);
				currentSpawn++;
			}
		}
		
		// Reopens once spawning has finished and the count is 0 or less; opened blocks repeats
		// until OnTriggerEnter clears it. In a room with no spawners this fires in the same Update
		// that set spawnedEnemies.
		if (enemies <= 0 && !opened && spawnedEnemies){
			openDoors();
			opened = true;
		}
	}
	/// <summary>
	/// Spawns the enemy named by spawner i at that spawner's position and rotation, and passes this
	/// room to the daddy field of the new enemy's AI component. Names are compared exactly, in
	/// order. A name with no branch spawns nothing, but Update still advances currentSpawn and the
	/// enemies count still includes it.
	/// </summary>
	void spawnEnemies(int i){
		if (enemySpawners[i].name == "Jim"){
			GameObject spawnedEnemy = Instantiate(Jim,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<jimAi>().daddy = gameObject.GetComponent<roomData>();
			// Doubles each chance on the new copy only, so a value of 10 becomes 20; the prefab
			// keeps its own values.
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Gilead"){
			GameObject spawnedEnemy = Instantiate(Gilead,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<gileadAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Skully"){
			GameObject spawnedEnemy = Instantiate(Skully,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<skullyAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Baahmba"){
			// Spawner name Baahmba uses the Bambi prefab and bambiAI.
			GameObject spawnedEnemy = Instantiate(Bambi,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<bambiAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Lecter"){
			GameObject spawnedEnemy = Instantiate(Lecter,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<lecterAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Dobee"){
			GameObject spawnedEnemy = Instantiate(Dobee,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<dobeeAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Iris"){
			GameObject spawnedEnemy = Instantiate(Iris,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<irisAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Gaangus"){
			GameObject spawnedEnemy = Instantiate(Gaangus,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			// Gaangus gets no drop-chance doubling, even with lowerStats.
			spawnedEnemy.GetComponent<gaangusAI>().daddy = gameObject.GetComponent<roomData>();
		}
		else if (enemySpawners[i].name == "Bros"){
			GameObject spawnedEnemy = Instantiate(Bros,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<bombBroAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Banshee"){
			GameObject spawnedEnemy = Instantiate(Banshee,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<lucretiaAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Hanz"){
			GameObject spawnedEnemy = Instantiate(Hanz,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<hanzAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Acht"){
			// Spawner name Acht uses the acht prefab with the recluseAi component.
			GameObject spawnedEnemy = Instantiate(acht,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<recluseAi>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Rustle"){
			GameObject spawnedEnemy = Instantiate(rustle,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<rustleAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Big B"){
			GameObject spawnedEnemy = Instantiate(bigb,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<BigB>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Blood Moth"){
			GameObject spawnedEnemy = Instantiate(bloodMoth,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			// Blood Moth is driven by the lecterAI component, the same component type as Lecter.
			spawnedEnemy.GetComponent<lecterAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Khan"){
			GameObject spawnedEnemy = Instantiate(khan,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<khanAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Skortch"){
			GameObject spawnedEnemy = Instantiate(skortch,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<skortchAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Namenlos"){
			GameObject spawnedEnemy = Instantiate(namenlos,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			// Namenlos gets no drop-chance doubling, even with lowerStats.
			spawnedEnemy.GetComponent<namenlosAI>().daddy = gameObject.GetComponent<roomData>();
		}
		else if (enemySpawners[i].name == "Warhead"){
			GameObject spawnedEnemy = Instantiate(warhead,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<warHeadAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Greebler"){
			GameObject spawnedEnemy = Instantiate(greebler,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<greeblerAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Poseidon"){
			GameObject spawnedEnemy = Instantiate(poseidon,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<poseidonAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Speiga"){
			GameObject spawnedEnemy = Instantiate(speiga,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<speigaAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Omni"){
			GameObject spawnedEnemy = Instantiate(omni,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<omniAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Dhalia"){
			GameObject spawnedEnemy = Instantiate(dhalia,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<dhaliaAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Lilith"){
			GameObject spawnedEnemy = Instantiate(lilith,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<lillithAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Tenchi"){
			GameObject spawnedEnemy = Instantiate(tenchi,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<tenchiAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Aurschwip"){
			GameObject spawnedEnemy = Instantiate(aurschwip,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			// Aurschwip is driven by the bigboatAI component.
			spawnedEnemy.GetComponent<bigboatAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Battle Snail"){
			GameObject spawnedEnemy = Instantiate(battleSnail,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<snailAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Aquarius"){
			// Spawner name Aquarius uses the mermaid prefab.
			GameObject spawnedEnemy = Instantiate(mermaid,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<aquariusAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Jowls"){
			// Spawner name Jowls uses the shark prefab.
			GameObject spawnedEnemy = Instantiate(shark,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<sharkAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Rocket Turtle"){
			// Spawner name Rocket Turtle uses the turtle prefab.
			GameObject spawnedEnemy = Instantiate(turtle,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<turtleAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Doctor"){
			GameObject spawnedEnemy = Instantiate(doctor,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<doctor>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Scubalien"){
			GameObject spawnedEnemy = Instantiate(scubalien,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<scubalienAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Adaru"){
			GameObject spawnedEnemy = Instantiate(adaru,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<adaruAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Daddy"){
			// Spawner name Daddy uses the daddy prefab, driven by gortonBoss.
			GameObject spawnedEnemy = Instantiate(daddy,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<gortonBoss>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
		else if (enemySpawners[i].name == "Mommy"){
			GameObject spawnedEnemy = Instantiate(mommy,enemySpawners[i].transform.position,enemySpawners[i].transform.rotation)as GameObject;
			spawnedEnemy.GetComponent<mommyAI>().daddy = gameObject.GetComponent<roomData>();
			if (lowerStats){
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().ammoChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().armorChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().bombChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().healthChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().moneyChance *= 2;
				spawnedEnemy.GetComponent<spawnObjectsOnDeath>().powerupChance *= 2;
			}
		}
	}
	/// <summary>
	/// Called once from Update. For each exit, any collider within 12 units of checks[i] keeps the
	/// door and hides the plug; then each hit whose root has roomData swaps in the door prefab for
	/// that room's kind. If no hit belongs to a room, the exit is sealed instead.
	/// </summary>
	public void spawnDoorsAndPlugs(){
		for (int i = 0; i < 4; i++){
			// Set only when a hit's root has roomData; hits from other objects leave the exit to
			// be plugged below.
			bool existingRoom = false;
			// An exit with no hits at all goes straight to the plug step below.
			if (Physics.OverlapSphere(checks[i].position, 12).Length > 0){
				door[i].SetActive(true);
				plug[i].SetActive(false);
			    Collider[]hitColliders = Physics.OverlapSphere(checks[i].position, 12);
		        
		        for (int j = 0; j < hitColliders.Length; j++){
		            Transform parent = hitColliders[j].transform;
		
		            while (parent.parent != null)
		                parent = parent.parent;
					
					if (parent.GetComponent<roomData>()){
						existingRoom = true;
						// Checked in this order, so a room with several flags gets the first match
						// (item before boss, for example), and anything unflagged gets
						// regularDoor.
						if (parent.GetComponent<roomData>().isItemRoom){
							// The new door takes the old door's position, rotation and parent,
							// then replaces it in door[i]. Destroy takes effect after the current
							// frame. This repeats for every matching collider, so door[i] ends up
							// as the prefab for the last room collider in the hit array.
							GameObject newDoor = Instantiate(itemRoomDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isBossRoom){
							GameObject newDoor = Instantiate(bossDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isMiniRoom){
							GameObject newDoor = Instantiate(miniBossDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isArmoryRoom){
							GameObject newDoor = Instantiate(armoryDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isTrapRoom){
							GameObject newDoor = Instantiate(trapDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isGamblingRoom){
							GameObject newDoor = Instantiate(casinoDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else if (parent.GetComponent<roomData>().isSuperBossRoom){
							GameObject newDoor = Instantiate(superDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
						else {
							GameObject newDoor = Instantiate(regularDoor,door[i].transform.position,door[i].transform.rotation)as GameObject;
							newDoor.transform.parent = door[i].transform.parent;
							Destroy(door[i]);
							door[i] = newDoor;
						}
					}
		        }
			}
			// No room lies beyond this exit: show the plug and hide the door, undoing the
			// activation above when only non-room colliders were hit.
			if (!existingRoom){
				plug[i].SetActive(true);
				door[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Called from Update after a fight ends. The reward block runs only when currentSpawn is
	/// non-zero, so a room without spawners reopens with no sound and no roomEnd call. Then every
	/// active door is opened; plugged exits have inactive doors and are skipped.
	/// </summary>
	void openDoors (){
		if (currentSpawn != 0){
			// The !item.activeSelf guard limits the elevator animation to one play per boss room;
			// the elevator is found by the name Elevator.
			if (isBossRoom && !item.activeSelf){
				GameObject.Find("Elevator").animation.Play("elevator_open");
				item.SetActive(true);
			}
			// The same for the super boss room, using the object named SuperElevator, whose
			// elevatorScript is also given SUPER = true.
			if (isSuperBossRoom && !item.activeSelf){
				GameObject.Find("SuperElevator").animation.Play("elevator_open");
				GameObject.Find("SuperElevator").GetComponent<elevatorScript>().SUPER = true;
				item.SetActive(true);
			}
			// Mini rooms only reveal their item; no elevator is involved.
			if (isMiniRoom){
				item.SetActive(true);
			}
			audio.PlayOneShot(openSound);
			// Ends the fight on the player's controls; roomStart is called in shutDoors.
			playerStats.roomEnd();
		}
		for (int i = 0; i < 4; i++){
			if (door[i].activeSelf){
				JointMotor motor = door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor;
				door[i].transform.FindChild("collision").GetComponent<BoxCollider>().enabled = false;
				motor.targetVelocity = 50;
				door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor = motor;
			}
		}
	}
	/// <summary>
	/// Locks the player in on entry. Active doors get their collision back and a hinge target
	/// velocity of -250, five times the opening speed and in the opposite direction. The room then
	/// marks itself cleared and reveals uncleared neighbours. For a combat room with enemies, it
	/// also plays closeSound and calls roomStart.
	/// </summary>
	public void shutDoors(){
		for (int i = 0; i < 4; i++){
			if (door[i].activeSelf){
				JointMotor motor = door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor;
				door[i].transform.FindChild("collision").GetComponent<BoxCollider>().enabled = true;
				motor.targetVelocity = -250;
				door[i].transform.FindChild("door").GetComponent<HingeJoint>().motor = motor;
			}
		}
		// The spawn room never changes its markers here. Other rooms count as cleared from the
		// moment of entry, so neighbour scans and the almanac no longer turn found back on.
		if (!isSpawnRoom){
			found.SetActive(false);
			cleared.SetActive(true);
		}
		for (int i = 0; i < 4; i++){
			Collider[]hitColliders = Physics.OverlapSphere(checks[i].position, 12);
			// Every collider hit at each exit is checked, as in the full scan in Update.
			for (int j = 0; j < hitColliders.Length; j++){
			    Transform parent = hitColliders[j].transform;

			    while (parent.parent != null)
			        parent = parent.parent;
				
				if (parent.GetComponent<roomData>()){
					// Each uncleared neighbour other than the spawn room is shown as found.
					// canSpawnEnemies here is this room's own field; the neighbour's flag is left
					// unchanged.
					if (!parent.GetComponent<roomData>().cleared.activeSelf && !parent.GetComponent<roomData>().isSpawnRoom){
						parent.GetComponent<roomData>().found.SetActive(true);
						canSpawnEnemies = true;
						parent.GetComponent<roomData>().cleared.SetActive(false);
					}
				}
			}
		}
		// Sound and roomStart happen only on the first lock-in, only in combat rooms, and only if
		// enemies is above 0. A plain room with enemies = 0, for example, closes its doors without
		// either.
		if (!lockedIn && !isItemRoom && !isGamblingRoom && !isArmoryRoom && !isTrapRoom && enemies > 0){
			audio.PlayOneShot(closeSound);
			playerStats.roomStart();
		}
		// Ends Update's neighbour scan for the rest of this room's life; nothing in this class
		// sets it back to false.
		lockedIn = true;
	}
	/// <summary>
	/// The entry trigger starts a fight at most once. It needs canSpawnEnemies from a neighbour
	/// scan, ignores the spawn room, and stops once spawnedEnemies is set. The entering object must
	/// be named exactly Player.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (!isSpawnRoom && canSpawnEnemies && !spawnedEnemies && other.gameObject.name == "Player"){
			// Setting spawningEnemies hands control to Update's one-per-frame spawn loop, and
			// clearing opened lets the reopen check fire after the fight.
			spawningEnemies = true;
			opened = false;
			shutDoors();
		}
	}
}
