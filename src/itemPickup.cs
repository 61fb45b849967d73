/*
 * Turns a world object into a collectible item: each public bool marks which item it is, and
 * collecting it writes that item's effect into the player's controls and health components, sets
 * the matching achievementData flag, usually shows a name popup, plays a sound and destroys the
 * object. The items handled in OnTriggerEnter are applied on contact, with no price. All others go
 * through pickUp, which reads a price from the child "Text" label, adds an icon to the GUI item
 * row, applies every flagged effect and then charges money, or health or bombs once the player
 * owns the bloodydoubloon. halfOff and costHealth rewrite that same label, and Start calls them on
 * spawn so new labels match what the player already owns. randomItem replaces the object with a
 * free spawner; the mystery items use it, and so do contact items the player already has.
 */
using UnityEngine; 

/// <summary>
/// The component looks up the player by the name "Player" and the achievement store by the name
/// "Achievements" on every access instead of caching them. Both objects must therefore exist
/// whenever any method here runs, and a changed value is seen on the next access.
/// </summary>
public class itemPickup : MonoBehaviour {
	/// <summary>
	/// Prefab for the small icon that pickUp adds to the collected-items row. When it is left
	/// unassigned, the item gets no icon and does not count toward totalItems.
	/// </summary>
	public GameObject GUIVersion;
	/// <summary>
	/// Item-type flags. Each one selects an independent block in pickUp or OnTriggerEnter. Nothing
	/// stops several from being set on one object, and then every matching block runs in the same
	/// call, because Destroy only takes effect at the end of the frame.
	/// </summary>
	public bool bubbleGum; 
	/// <summary>
	/// Effects for these flags are applied in pickUp, so they are priced, charged and given an
	/// icon. mystery and mysteryChest have no effect of their own and only replace the object with
	/// free spawners.
	/// </summary>
	public bool kissOfDeath, 
				lightningBolt,
				powderKeg, 
				spinach, 
				springShoes, 
				wingedFoot,
				anchor, 
				horseShoe, 
				rum,
				scissors,
				blowfish,
				magnet,
				poisonBombs, 
				triggerFinger, 
				flipFlops, 
				megaBullets, 
				adderol, 
				shieldLover, 
				greenscurse, 
				lighthouse, 
				starfish, 
				almanac, 
				vitaminc,
				gaangussoul,
				ironheart,
				cherrybomb,
				cannonBall,
				seaLegs, 
				miniMush, 
				sail,
				fool, 
				piracy, 
				angelwings, 
				canobeans, 
				pieceoeight, 
				led, 
				exoskeleton, 
				navaltraining, 
				zenfocus,
				holywater,
				rabitfoot,
				teslacoil,
				superboost,
				tar,
				powerofgods,
				dingy,
				beard,
				bloodydoubloon,
				rage,
				armors, 
				bombs, 
				healths,
				mystery, 
				mysteryChest;


	/// <summary>
	/// The flags from chain through defib are handled in pickUp. The flags from blubber to the end
	/// of this list are applied on contact in OnTriggerEnter, with no price, icon or charge. Start
	/// turns these contact items into a free random spawner when the player already owns them.
	/// </summary>
	public bool chain, 
				tearstone,
				blastshield,
				ghost,
				oilcan, 
				davyjones, 
				hook, 
				propeller, 
				doxy, 
				lefthand, 
				keg, 
				oar,
				halo,
				bottleOpener,
				flipper,
				mario,
				sandShark,
				chosenOne,
				hanzChainsaws,
				kamikaze,
				eyePatch,
				eyeofDubbbz,
				coinOfate,
				evilEye,
				vampire,
				defib,
				blubber,
				skull,
				wings,
				coat,
				scream,
				fangs,
				tentacles,
				harp,
				shell,
				hull,
				turtleShell,
				sawfish,
				knife;
				
			
	/// <summary>
	/// Weapon flags. The ones up to flakCannon call changeWeapon, and the ones from blowfishgun on
	/// call changeAltWeapon. Start tags every object that carries any of these flags "Item".
	/// </summary>
	public bool crossbow,
				sickle,
				shotgun,
				m14,
				rocketlauncher,
				grenadelauncher,
				trident,				
				gileads,
				lazershotty,
				flakCannon,
				blowfishgun, //alt guns below
				laserrifle, 
				tenchisword, 
				hanzPistol, 
				cannon,
				blackHoleGun,
				recoilRifle;
				
				
				
					
		/// <summary>
		/// Played once at the item's position on each successful collection. PlayClipAtPoint plays
		/// it from its own temporary object, so the sound keeps playing after this object is
		/// destroyed.
		/// </summary>
		public AudioClip pickupSound;
		/// <summary>
		/// Prefabs with a TextMesh, cloned by spawnItemPopup for the name line and the description
		/// line. The coin-of-fate block also hands them to the coin it throws.
		/// </summary>
		public GameObject itemName, itemEffect;
		
		/// <summary>
		/// A free item skips price parsing and charging. Start shrinks its label and removes its
		/// tag, and OnTriggerEnter buys it as soon as the player touches it.
		/// </summary>
		public bool free;
		
		/// <summary>
		/// Powerup prefabs. Each one is the result of one case of the power-of-gods roll.
		/// </summary>
		public GameObject assault, slowmo, godmode, runner, hotfeet, heartogold, battery, dice, wildcard, goldscissors;
		/// <summary>
		/// Prefab carrying an itemSpawner, cloned by randomItem.
		/// </summary>
		public GameObject spawner;
		/// <summary>
		/// Set by the first halfOff call made with ghost = true, so later ghost calls leave the
		/// price alone.
		/// </summary>
		public bool ghosted;
		
	/// <summary>
	/// Reacts only to a collider tagged "Player". Within this component pickUp is called from here
	/// only when free is set, so paid items are not bought on contact. The blocks that follow apply
	/// the contact items directly, and none of them looks at free, price or icon.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			if (free)
			{
				// 999999 makes the money >= cost test pass. pickUp also sets this value itself for
				// free items, so the 5000 health argument is overridden even when the player owns
				// the doubloon.
				pickUp(999999,5000);
			}
			// The contact blocks are plain ifs, not else-ifs. A free object that is also flagged
			// blubber both runs pickUp and gets this effect.
			if (blubber)
			{
				GameObject.Find("Player").GetComponent<controls>().blubber = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().blubber = true;
				// Speed drops by 2, while max health and current health each rise by 6, so the new
				// slots arrive already filled; for example, 10/10 becomes 16/16.
				GameObject.Find("Player").GetComponent<controls>().speed -= 2;
				GameObject.Find("Player").GetComponent<health>().maxHealth+=6;
				GameObject.Find("Player").GetComponent<health>().currentHealth+=6;
				spawnItemPopup("Dobee's Blubber","Boosts Health, lowers speed");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				// Destroy only marks the object for removal at the end of the frame, so any later
				// block whose flag is also set still runs during this call.
				Destroy(gameObject);
			}
			if (skull)
			{
				GameObject.Find("Player").GetComponent<controls>().skull = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().skull = true;
				spawnItemPopup("Skullito's Soul","Floating bombs!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (wings)
			{
				GameObject.Find("Player").GetComponent<controls>().wings = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().wings = true;
				// Additive: each pickup raises jumpHeight by 1.5 on top of any other jump items.
				GameObject.Find("Player").GetComponent<controls>().jumpHeight+=1.5f;
				spawnItemPopup("Iris' Wings","Double jump");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (coat)
			{
				GameObject.Find("Player").GetComponent<controls>().coat = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().coat = true;
				GameObject.Find("Player").GetComponent<health>().maxHealth+=2;
				// Max health rises by 2 but current health does not, so the two new slots start
				// empty. The 5 armor is added directly to the health component's armor.
				GameObject.Find("Player").GetComponent<health>().armor+=5;
				spawnItemPopup("Hanz's Coat","Increases health, 5 free armor");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (scream)
			{
				GameObject.Find("Player").GetComponent<controls>().scream = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().scream = true;
				// Adds 0.15 to the shared damage stat that the other damage items also raise.
				GameObject.Find("Player").GetComponent<controls>().damage+=.15f;
				spawnItemPopup("Banshee's Scream","Damage up!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (fangs)
			{
				GameObject.Find("Player").GetComponent<controls>().fangs = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().fangs = true;
				GameObject.Find("Player").GetComponent<controls>().damage+=.1f;
				// poisonDamage is a separate stat from damage. This item raises it by 0.5, while
				// the blowfish item in pickUp raises it by a whole 1.
				GameObject.Find("Player").GetComponent<controls>().poisonDamage+=.5f;
				spawnItemPopup("Speiga's Fangs","Damage up!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (tentacles)
			{
				GameObject.Find("Player").GetComponent<controls>().tentacles = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().tentacles = true;
				// speed++ adds exactly 1.
				GameObject.Find("Player").GetComponent<controls>().speed++;
				spawnItemPopup("Omni's Tentacles","Speed up!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (shell)
			{
				GameObject.Find("Player").GetComponent<controls>().snailShell = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().shell = true;
				// A speed loss of 1 is paired with 7 armor. The controls flag set here is
				// snailShell, not shell, and Start checks the same field.
				GameObject.Find("Player").GetComponent<controls>().speed--;
				GameObject.Find("Player").GetComponent<health>().armor+= 7;
				spawnItemPopup("Snail Shell","Free Armor, speed down");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (hull)
			{
				GameObject.Find("Player").GetComponent<controls>().hull = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().hull = true;
				// Turns off the lavaDamage flag on the health component itself. The flip flops
				// item in pickUp sets only a flag on controls.
				GameObject.Find("Player").GetComponent<health>().lavaDamage = false;
				spawnItemPopup("Ship's Hull","No liquid damage");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (harp)
			{
				GameObject.Find("Player").GetComponent<controls>().harp = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().harp = true;
				spawnItemPopup("Mermaid's Harp","Weaker homing");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (sawfish)
			{
				GameObject.Find("Player").GetComponent<controls>().sawfish = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().sawfish = true;
				// Shows the sawfish by activating the first child under the player's "Player
				// Sawfish" transform.
				GameObject.Find("Player").transform.FindChild("Player Sawfish").GetChild(0).gameObject.SetActive(true);
				spawnItemPopup("Adaru's Sawfish","Now you have it");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (turtleShell)
			{
				GameObject.Find("Player").GetComponent<controls>().turtleShell = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().turtleShell = true;
				spawnItemPopup("Scubalien's Shell", "Non-copyright infringing shell");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (knife)
			{
				GameObject.Find("Player").GetComponent<controls>().knife = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().knife = true;
				spawnItemPopup("Dhalia's Knife","Some say it can slice through death itself.");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
		}
	}
	/// <summary>
	/// Buys this item. money is what the player can spend and health is the player's health; with
	/// the doubloon, health becomes the budget. Steps run in this order: read the owner flags,
	/// parse the price, test affordability, place the icon, apply every flagged effect, then
	/// charge. If the price is not met, nothing happens at all and the item stays in the world.
	/// </summary>
	public void pickUp(int money, int health) {
		
		// Both flags are read before any effect runs, so the doubloon and kamikaze items are
		// charged under the rules in force before they were bought. The doubloon itself therefore
		// costs money, not health.
		bool forHealthItems = GameObject.Find("Player").GetComponent<controls>().bloodydoubloon;
		bool hasKamikaze = GameObject.Find("Player").GetComponent<controls>().kamikaze;
		if (GameObject.Find("Player").GetComponent<controls>().bloodydoubloon) {
			
			// From here on the budget is health, which matches the "H" prices that costHealth
			// writes.
			money = health;
			
		} 
			// Stays 0 for free items and when the label's number cannot be parsed. A cost of 0
			// passes the affordability test and is never charged.
			int cost = 0;
		if (free) {
			
			money = 999999;
			
			}
		else {
			// Position of the price marker in the label. The H mode and the $ mode use different
			// offsets, so in both cases markerIndex + 1 points at the first digit.
			int markerIndex;
				if (GameObject.Find("Player").GetComponent<controls>().bloodydoubloon) {
				// costHealth writes labels of the form "...H n", so one past the H is the space
				// before the number. For example, in "Rum H 2" the H is at 4, markerIndex is 5 and
				// the parsed text is "2". LastIndexOf finds the last H, so an H in the name comes
				// earlier and is not picked.
				markerIndex = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("H")+1;
					
					}
				else {
					// Dollar labels read "...$n"; for example, in "Rum $150" the $ is at 4 and the
					// number starts at 5.
					markerIndex = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("$");
							
					}
					
					
			// TryParse leaves cost at 0 when the rest of the label is not a number. Its default
			// integer style accepts leading and trailing spaces.
			int.TryParse(transform.FindChild("Text").GetComponent<TextMesh>().text.Substring(markerIndex+1), out cost);
			
			}
			
		// Icon placement, every effect block and the charge are all inside this test.
		if (money >= cost) {
				// The icon is placed before the effects run, and only when a GUI prefab is
				// assigned.
				if (GUIVersion) {
					Transform cursor;
					// The cursor is a scene object named "GUI ITEM LOCATION", and its local
					// position is the next free icon slot. It is moved in place, so the slot
					// carries over from one purchase to the next.
					cursor = GameObject.Find("GUI ITEM LOCATION").transform;
					
					// First row (y near 0.5725): when the cursor comes within 0.3 of -4.925, it
					// jumps a further 1.89 left, which leaves a gap in the row. For example,
					// stepping from -2.15 by 0.315 reaches -4.67 (0.255 away), and the cursor
					// jumps to -6.56 before the icon is placed.
					if (Mathf.Abs(cursor.localPosition.y - 0.5724967f) < 0.3f) {
						if (Mathf.Abs(cursor.localPosition.x - (-4.925f)) < 0.3f) {
							cursor.localPosition -= Vector3.right*1.89f;
							}
						}
					else {
						// Rows below the first (for example y 0.2625, which is 0.31 away and so
						// outside the 0.3 band) jump 1.1 left near -5.325 instead. Stepping from
						// -2.15, the tenth step reaches -5.3, and the cursor jumps to -6.4.
						if (Mathf.Abs(cursor.localPosition.x - (-5.325f)) < 0.3f) {
							cursor.localPosition -= Vector3.right*1.1f;
							}
						
						}
					// Once the cursor reaches x -9.395 the row is full. The cursor resets to x
					// -2.15 one row lower (from the first, 0.5725 - 0.31 = 0.2625).
					if (Mathf.Abs(cursor.localPosition.x - (-9.394999f)) < 0.3f)
					{	
					// On the first row, nine steps after -6.56 land exactly on -9.395 (6.56 + 9 ×
					// 0.315), so this test fires before placement and the icon goes at the start
					// of the next row. On the second row, nine steps from -6.4 reach -9.235, which
					// is still inside the 0.3 band. z is reset to 0 here.
					cursor.localPosition =new Vector3(-2.15f,cursor.localPosition.y,0);
					cursor.localPosition -= Vector3.up*0.31f;
					}
				GameObject newGui; 
					
				
						
					// The icon is created at the cursor's world position, then parented to the
					// cursor's parent, so it stays with the GUI but not with the cursor.
					newGui = Instantiate(GUIVersion, cursor.position, cursor.rotation) as GameObject;
					
					newGui.transform.parent = cursor.parent;
					
					// Advances the slot for the next icon. Each icon sits 0.315 left of the
					// previous one, apart from the jumps and wraps above.
					cursor.localPosition -= Vector3.right*0.315f;
					
					// takenItems records that at least one item with an icon has been bought, and
					// totalItems counts those items.
					GameObject.Find("Player").GetComponent<controls>().takenItems = true;
					GameObject.Find("Player").GetComponent<controls>().totalItems++;
					
					// Counts icons, not distinct items. Once totalItems reaches 30, the op
					// achievement flag is set, and nothing here clears it again.
					if (GameObject.Find("Player").GetComponent<controls>().totalItems >= 30) {
						GameObject.Find("Achievements").GetComponent<achievementData>().op = true;
						}
					
					// Renames the clone from the prefab's name to "ITEM".
					newGui.name = "ITEM";
				}	
				
				
			// Each block from here on handles one flag on its own. Blocks that only set a controls
			// flag and an achievementData flag leave the gameplay effect to whatever reads that
			// flag.
			if (starfish) 
			{
				GameObject.Find("Player").GetComponent<controls>().starfish = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().starfish = true;
				spawnItemPopup("Starfish", "Regrow Limbs");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (greenscurse) 
			{
				GameObject.Find("Player").GetComponent<controls>().greenscurse = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().greenscurse = true;
				// Doubles the current value of the timer field on the health component, so a
				// second copy would double it again.
				GameObject.Find("Player").GetComponent<health>().maxPussyTimer *= 2;
				spawnItemPopup("Green's Ovaries", "Longer mercy timer");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (lighthouse) 
			{
				GameObject.Find("Player").GetComponent<controls>().lighthouse = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().lighthouse = true;
				spawnItemPopup("Lighthouse", "Just when you thought it was all over...");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (almanac) 
			{
				GameObject.Find("Player").GetComponent<controls>().almanac = true;
                GameObject.Find("Achievements").GetComponent<achievementData>().almanac = true;
				spawnItemPopup("Compass", "Reveal map");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			// Sets no player flag. Instead it resets every object carrying a roomData, so that
			// room's enemies can spawn again.
			if (defib) 
			{
				spawnItemPopup("Digerati Defibrillator", "Revives enemies.");
				// FindObjectsOfType scans all active GameObjects in the scene, so rooms that are
				// inactive at this moment are not reset.
				GameObject[] allObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
				foreach (GameObject thisObject in allObjects)
				{
					if (thisObject.GetComponent<roomData>())
					{
						roomData room = thisObject.GetComponent<roomData>();
						room.spawningEnemies = false;
						room.spawnedEnemies = false;
						// enemies goes back to the spawner count and currentSpawn to 0, so
						// spawning restarts from the first spawner. lockedIn is cleared, and
						// canSpawnEnemies lets the room trigger again.
						room.enemies = room.enemySpawners.Length;
						room.currentSpawn = 0;
						room.canSpawnEnemies = true;
						room.lockedIn = false;
						// A room that was already cleared gets its cleared marker swapped back for
						// the found marker. A room never cleared keeps its markers.
						if (room.cleared.activeSelf)
						{
							room.cleared.SetActive(false);
							room.found.SetActive(true);
						}
					}
				}
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (vitaminc) 
			{
				GameObject.Find("Player").GetComponent<controls>().vitaminc = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().vitaminc = true;
				GameObject.Find("Player").GetComponent<health>().maxHealth += 2;
				// Max health rises by 2, but current health rises by only 1.
				GameObject.Find("Player").GetComponent<health>().currentHealth++;
				spawnItemPopup("Vitamin C", "Health up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (gaangussoul) 
			{
				GameObject.Find("Player").GetComponent<controls>().gaangussoul = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().gaangussoul = true;
				spawnItemPopup("Gaangus' Soul", "VVVVVV");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (ironheart) 
			{
				GameObject.Find("Player").GetComponent<controls>().ironheart = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().ironheart = true;
				// Clears limitHealth on the health component, which is where the cap is kept.
				GameObject.Find("Player").GetComponent<health>().limitHealth = false;
				spawnItemPopup("Iron Heart", "Uncapped health");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (cherrybomb) 
			{
				GameObject.Find("Player").GetComponent<controls>().cherrybomb = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().cherrybomb = true;
				spawnItemPopup("Cherry Bomb", "Bombs explode into more bombs");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (superboost) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().superboost = true;
				GameObject.Find("Player").GetComponent<controls>().superboost = true;
				spawnItemPopup("Ammo Boost", "More superweapon ammo.");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (tar) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().tar = true;
				
				// Fills the superweapon charge to the current maximum, which is 200 once a tesla
				// coil has been bought. The tesla block runs later in this method, so if both
				// flags are on one object, the fill uses the old maximum.
				GameObject.Find("Player").GetComponent<controls>().superCharge =  GameObject.Find("Player").GetComponent<controls>().maxSuperCharge;
				spawnItemPopup("Bucket of Tar", "Full Ammo");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			

			if (powerofgods) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().powerofgods = true;
				// Int Random.Range excludes the upper bound, so it is 0 to 9, one value per case
				// below.
				switch (Random.Range(0, 10))
				{
					case 0:
						// Each case clones its prefab at this item's position and rotation. The
						// powerup is dropped into the world, not applied here.
						Instantiate(assault, transform.position, transform.rotation);
						break;
					case 1:
						Instantiate(slowmo, transform.position, transform.rotation);
						break;
					case 2:
						Instantiate(hotfeet, transform.position, transform.rotation);
						break;
					case 3:
						Instantiate(runner, transform.position, transform.rotation);
						break;
					case 4:
						Instantiate(godmode, transform.position, transform.rotation);
						break;
					case 5:
						Instantiate(heartogold, transform.position, transform.rotation);
						break;
					case 6:
						Instantiate(battery, transform.position, transform.rotation);
						break;
					case 7:
						Instantiate(goldscissors, transform.position, transform.rotation);
						break;
					case 8:
						Instantiate(wildcard, transform.position, transform.rotation);
						break;
					case 9:
						Instantiate(dice, transform.position, transform.rotation);
						break;

				}
				spawnItemPopup("Power of the Gods", "Random Powerup");

				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (dingy) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().dingy = true;
				GameObject.Find("Player").GetComponent<controls>().dingy = true;
				// Only sets the flag; the popup's claim about floor size rests on whatever reads
				// controls.dingy.
				spawnItemPopup("Dinghy", "Smaller Floors");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (beard) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().beard = true;
				GameObject.Find("Player").GetComponent<controls>().beard = true;
				spawnItemPopup("Beard", "Do more damage close up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (bloodydoubloon) 
			{

				GameObject.Find("Achievements").GetComponent<achievementData>().bloodydoubloon = true;
				GameObject.Find("Player").GetComponent<controls>().bloodydoubloon = true;
				// Every itemPickup in the scene, including this one, gets its dollar price
				// rewritten as a health price. cost was parsed before this block, so this purchase
				// still charges the dollar amount. Items spawned later are converted in Start.
				itemPickup[] items = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
				foreach (itemPickup thisItem in items)
				{
					thisItem.costHealth();
				}
				spawnItemPopup("Bloody Doubloon", "Items cost health");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (rage) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().rage = true;
				GameObject.Find("Player").GetComponent<controls>().rage = true;
				spawnItemPopup("Rage", "Damage up for killing enemies");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (mysteryChest) 
	{
		GameObject.Find("Achievements").GetComponent<achievementData>().mysteryChest = true;
		// Creates two free spawners, one unit on either side along z. randomItem also destroys
		// this object, and the chest shows no popup of its own.
		randomItem(new Vector3(0,0,-1),true);
		randomItem(new Vector3(0,0,1),true);
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
	}
			
			
			if (chain) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().chain = true;
				GameObject.Find("Player").GetComponent<controls>().chain = true;
				// Adds 1.5 to rateOfFire, the largest single rate change in this component.
				GameObject.Find("Player").GetComponent<controls>().rateOfFire+=1.5f;
				spawnItemPopup("Chain", "Rat-a-tat-tat");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

	if (tearstone) {
		GameObject.Find("Achievements").GetComponent<achievementData>().tearstone = true;
		GameObject.Find("Player").GetComponent<controls>().tearstone = true;
		spawnItemPopup("Red Tearstone Ring", "Your soul darkens");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}
		
	if (blastshield) {
		GameObject.Find("Achievements").GetComponent<achievementData>().blastshield = true;
		GameObject.Find("Player").GetComponent<controls>().blastshield = true;
		GameObject.Find("Player").GetComponent<health>().noBombDamage = true;
		spawnItemPopup("Blast Shield", "What bombs?");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (ghost) {
		GameObject.Find("Achievements").GetComponent<achievementData>().ghost = true;
		GameObject.Find("Player").GetComponent<controls>().ghost = true;
		spawnItemPopup("Ghost", "OoooOooOoooOOOOooo");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (oilcan) {
		GameObject.Find("Achievements").GetComponent<achievementData>().oilcan = true;
		GameObject.Find("Player").GetComponent<controls>().oilcan = true;
		GameObject.Find("Player").GetComponent<controls>().damage+=0.169f;
		spawnItemPopup("Oil Can", "Damage up");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (davyjones) {
		GameObject.Find("Achievements").GetComponent<achievementData>().davyjones = true;
		GameObject.Find("Player").GetComponent<controls>().davyjones = true;
		// Raises five stats at once: max health (current health is unchanged), armor, rate of
		// fire, damage and speed.
		GameObject.Find("Player").GetComponent<health>().maxHealth += 4;
		GameObject.Find("Player").GetComponent<health>().armor += 4;
		GameObject.Find("Player").GetComponent<controls>().rateOfFire += .25f;
		GameObject.Find("Player").GetComponent<controls>().damage += 0.25f;
		GameObject.Find("Player").GetComponent<controls>().speed += 3;
		spawnItemPopup("Davy Jones' Locker", "All stats up!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (hook) {
		GameObject.Find("Achievements").GetComponent<achievementData>().hook = true;
		GameObject.Find("Player").GetComponent<controls>().hook = true;
		GameObject.Find("Player").GetComponent<controls>().damage+=0.15f;
		spawnItemPopup("Hook", "Damage up");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (propeller) {
		GameObject.Find("Achievements").GetComponent<achievementData>().propeller = true;
		GameObject.Find("Player").GetComponent<controls>().propeller = true;
		GameObject.Find("Player").GetComponent<controls>().rateOfFire+=0.15f;
		spawnItemPopup("Propeller", "Fire Rate up");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (doxy) {
		GameObject.Find("Achievements").GetComponent<achievementData>().doxy = true;
		GameObject.Find("Player").GetComponent<controls>().doxy = true;
		// Replaces the sound on the health component with the clip stored on controls.
		GameObject.Find("Player").GetComponent<health>().mySound = GameObject.Find("Player").GetComponent<controls>().doxyMoans;
		spawnItemPopup("Doxy", "Ouch");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (keg) {
		GameObject.Find("Achievements").GetComponent<achievementData>().keg = true;
		GameObject.Find("Player").GetComponent<controls>().keg= true;
		GameObject.Find("Player").GetComponent<health>().maxHealth+=3;
		// Max health rises by 3, then current health is set to the new maximum, which is a full
		// heal; for example, 4/8 becomes 11/11.
		GameObject.Find("Player").GetComponent<health>().currentHealth = GameObject.Find("Player").GetComponent<health>().maxHealth;
		spawnItemPopup("Keg", "Health up!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (oar) {
		GameObject.Find("Achievements").GetComponent<achievementData>().oar = true;
		GameObject.Find("Player").GetComponent<controls>().oar = true;
		spawnItemPopup("Oar", "Control your jumps");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (halo) {
		GameObject.Find("Achievements").GetComponent<achievementData>().halo = true;
		GameObject.Find("Player").GetComponent<controls>().halo = true;
		// Enables the light on the player's "Halo Light" child through the legacy light accessor.
		GameObject.Find("Player").transform.FindChild("Halo Light").light.enabled = true;
		spawnItemPopup("Halo", "You're positively glowing!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (bottleOpener) {
		GameObject.Find("Achievements").GetComponent<achievementData>().bottleOpener = true;
		GameObject.Find("Player").GetComponent<controls>().bottleOpener = true;
		spawnItemPopup("Bottle Opener", "Removes ammo cap");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (mario) {
		GameObject.Find("Achievements").GetComponent<achievementData>().mario = true;
		GameObject.Find("Player").GetComponent<controls>().mario = true;
		spawnItemPopup("Mario", "Ground pound");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (sandShark) {
		GameObject.Find("Achievements").GetComponent<achievementData>().sandShark = true;
		GameObject.Find("Player").GetComponent<controls>().sandShark = true;
		spawnItemPopup("Sand Shark", "Move faster on the ground.");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (chosenOne) {
		GameObject.Find("Achievements").GetComponent<achievementData>().chosenOneItem = true;
		GameObject.Find("Player").GetComponent<controls>().chosenOne = true;
		spawnItemPopup("Chosen One", "Double tap to dash!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (hanzChainsaws) {
		GameObject.Find("Achievements").GetComponent<achievementData>().hanzChainsaws = true;
		GameObject.Find("Player").GetComponent<controls>().hanzChainsaws = true;
		spawnItemPopup("Hanz Chainsaws", "Boom");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (kamikaze) {
		GameObject.Find("Achievements").GetComponent<achievementData>().kamikaze = true;
		// Gives three bombs up front. While the doubloon is owned, later purchases are paid in
		// bombs instead of health; the flag read at the top of this call keeps this purchase on
		// the old rule.
		GameObject.Find("Player").GetComponent<controls>().bombs+=3;
		GameObject.Find("Player").GetComponent<controls>().kamikaze = true;
		spawnItemPopup("Kamikaze", "Self explanatory, right?");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (eyePatch) {
		GameObject.Find("Achievements").GetComponent<achievementData>().eyePatch = true;
		GameObject.Find("Player").GetComponent<controls>().eyePatch = true;
		// Raises the scene's ambient light to a dim blue.
		RenderSettings.ambientLight = new Color(0.1f,0.1f,0.2f);
		spawnItemPopup("Eye Patch", "See in the dark!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (eyeofDubbbz) {
		GameObject.Find("Achievements").GetComponent<achievementData>().eyeofDubbbz = true;
		GameObject.Find("Player").GetComponent<controls>().eyeofDubbbz = true;
		// Drops ambient light to black only when the eye patch is not owned, so the eye patch's
		// light is kept whichever item was bought first. If one object carries both flags, the eye
		// patch block above has already set its flag, so the light stays blue.
		if (!GameObject.Find("Player").GetComponent<controls>().eyePatch)
		{
			RenderSettings.ambientLight = new Color(0,0,0);
		}
		spawnItemPopup("Eye of Dubbbz", "Now you see me...");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (coinOfate) {
		GameObject.Find("Player").GetComponent<controls>().coinOfate = true;
		GameObject.Find("Achievements").GetComponent<achievementData>().coinOfate = true;
		spawnItemPopup("Coin of Fate", "You feelin lucky, punk?");
		// The coin child gets a Rigidbody. It is thrown upward at 10 units per second and given a
		// random torque of 25 to 99 about its local x axis, because the integer Random.Range
		// excludes 100.
		transform.FindChild("coin_o_fate").gameObject.AddComponent<Rigidbody>();
		// gunRotator is turned off so that only physics moves the coin from now on.
		transform.FindChild("coin_o_fate").gameObject.GetComponent<gunRotator>().enabled = false;
		transform.FindChild("coin_o_fate").gameObject.rigidbody.velocity = Vector3.up*10;
		// Raises the Rigidbody's angular-velocity cap so the added torque produces a fast spin.
		transform.FindChild("coin_o_fate").gameObject.rigidbody.maxAngularVelocity = 250;
		transform.FindChild("coin_o_fate").gameObject.rigidbody.AddRelativeTorque(Vector3.right*Random.Range(25,100));
		transform.FindChild("coin_o_fate").gameObject.AddComponent<coinofFate>();
		transform.FindChild("coin_o_fate").gameObject.GetComponent<coinofFate>().itemName = itemName;
		transform.FindChild("coin_o_fate").gameObject.GetComponent<coinofFate>().itemEffect = itemEffect;
		// The coin is detached last. Destroy below removes this object and its children, so
		// unparenting keeps the coin, and its coinofFate script, alive.
		transform.FindChild("coin_o_fate").parent = null;
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (flipper) {
		GameObject.Find("Achievements").GetComponent<achievementData>().flipper = true;
		GameObject.Find("Player").GetComponent<controls>().flipper = true;
		spawnItemPopup("Flipper", "Projectiles bounce!");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (vampire) {
		GameObject.Find("Achievements").GetComponent<achievementData>().vampire = true;
		GameObject.Find("Player").GetComponent<controls>().vampire = true;
		spawnItemPopup("Vampire", "Must feed to live.");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (evilEye) {
		GameObject.Find("Achievements").GetComponent<achievementData>().evilEye = true;
		GameObject.Find("Player").GetComponent<controls>().evilEye = true;
		spawnItemPopup("Evel Eye", "Its gaze is piercing");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}

	if (lefthand) {
		GameObject.Find("Achievements").GetComponent<achievementData>().lefthand = true;
		GameObject.Find("Player").GetComponent<controls>().lefthand = true;
		// Switches the player away from the main gun.
		GameObject.Find("Player").GetComponent<controls>().usingMain = false;
		
		controls playercontrols = GameObject.Find("Player").GetComponent<controls>();
		
		// A player with no alt gun is given a random one; an alt gun the player already has is
		// kept.
		if (playercontrols.myAltGun == string.Empty) {
			// Rolls 0 to 5. A 0 gives the laser rifle only when the gilead achievement flag is
			// set; otherwise it rerolls within 1 to 5. The ifs below then see 1 to 5, or 0 after
			// the laser rifle was granted, so exactly one alt gun is given.
			int roll = Random.Range(0,6);
			if (roll == 0) {
					if (GameObject.Find("Achievements").GetComponent<achievementData>().gilead) {
							GameObject.Find("Achievements").GetComponent<achievementData>().laserrifle = true;
							GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Laser Rifle");
						}
						else {
							roll = Random.Range(1,6);
							}
					}
					
			if (roll == 1) {
				GameObject.Find("Achievements").GetComponent<achievementData>().blowfishgun = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Blowfish Gun");
				}	
			if (roll == 2) {
				GameObject.Find("Achievements").GetComponent<achievementData>().blackHoleGun = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Annihilator");
				}
			if (roll == 3) {
				GameObject.Find("Achievements").GetComponent<achievementData>().cannon = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Cannon");
				}
			if (roll == 4) {
				GameObject.Find("Achievements").GetComponent<achievementData>().hanzPistol = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Hanz Pistol");
				}
			if (roll == 5) {
				GameObject.Find("Achievements").GetComponent<achievementData>().tenchisword = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Tenchi Sword");
				}
				
			}
			
			// Hides the model of the main gun named by myGun. The names match the strings the
			// weapon blocks pass to changeWeapon, and a name not listed leaves every model as it
			// is.
			if (playercontrols.myGun == "Shotgun") {
				playercontrols.shotty.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "M14") {
				playercontrols.m14.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Crossbow") {
				playercontrols.crossbow.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Gilead's Gun") {
				playercontrols.gilead.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Flak Cannon") {
				playercontrols.flakCannon.gameObject.SetActive(false);
				}	
				
			else if (playercontrols.myGun == "Grenade Launcher") {
				playercontrols.nadeLauncher.gameObject.SetActive(false);
				}	
				
			else if (playercontrols.myGun == "Sickle") {
				playercontrols.sickle.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Rocket Launcher") {
				playercontrols.rocketLauncher.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Trident") {
				playercontrols.trident.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Flak Cannon") {
				playercontrols.flakCannon.gameObject.SetActive(false);
				}
				
			else if (playercontrols.myGun == "Laser Shotgun") {
				playercontrols.lasershotty.gameObject.SetActive(false);
				}
				
				
			// Then shows the model for myAltGun, which is read after any changeAltWeapon call
			// above.
			if (playercontrols.myAltGun == "Blowfish Gun") {
				playercontrols.blowfishGun.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Laser Rifle") {
				playercontrols.laserRifle.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Tenchi Sword") {
				playercontrols.tenchiSword.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Hanz Pistol") {
				playercontrols.hanzPistol.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Cannon") {
				playercontrols.cannon.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Annihilator") {
				playercontrols.blackHoleGun.gameObject.SetActive(true);
				}
				
			if (playercontrols.myAltGun == "Recoil Rifle") {
				playercontrols.recoilRifle.gameObject.SetActive(true);
				}
				
		spawnItemPopup("Left Hand", "One gun most fun.");
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
		}	
	
			
			if (bubbleGum) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().bubbleGum = true;
				GameObject.Find("Player").GetComponent<controls>().bubbleGum = true;
				spawnItemPopup("Gum", "Sticky bombs");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (kissOfDeath) 
			{
				// Adds 0.15 to damage and sets the flag on controls.
				GameObject.Find("Player").GetComponent<controls>().damage += 0.15f;
				GameObject.Find("Player").GetComponent<controls>().kissOfDeath = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().kissOfDeath = true;
				spawnItemPopup("Kiss Of Death", "More damage!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
		
		
			if (lightningBolt) 
			{	
				// Raises two stats: rate of fire by 0.1 and speed by 1.
				GameObject.Find("Player").GetComponent<controls>().rateOfFire += 0.1f;
				GameObject.Find("Player").GetComponent<controls>().speed += 1;
				
				GameObject.Find("Player").GetComponent<controls>().lightningBolt = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().lightningBolt = true;
				spawnItemPopup("Lightning Bolt", "Move + shoot faster");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (powderKeg) 
			{
				GameObject.Find("Player").GetComponent<controls>().powderKeg = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().powderKeg = true;
				spawnItemPopup("Powder Keg", "More powerful bombs");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (spinach) 
			{
				GameObject.Find("Player").GetComponent<controls>().spinach = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().spinach = true;
				GameObject.Find("Player").GetComponent<health>().maxHealth+= 2;
				// Max health and current health both rise by 2, so the new slots arrive filled.
				GameObject.Find("Player").GetComponent<health>().currentHealth+= 2;
				spawnItemPopup("Spinach", "Increased health, throw bombs farther");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (springShoes) 
			{
				GameObject.Find("Player").GetComponent<controls>().springShoes = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().springShoes = true;
				// Adds 3 to jumpHeight; the wings and anchor items also add to this same field.
				GameObject.Find("Player").GetComponent<controls>().jumpHeight+= 3;
				spawnItemPopup("Spring", "Jump higher");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (wingedFoot) 
			{
				GameObject.Find("Player").GetComponent<controls>().wingedFoot = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().wingedFoot = true;
				GameObject.Find("Player").GetComponent<controls>().speed += 1.5f;
				spawnItemPopup("Winged Foot", "Move faster");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (anchor)
			{
				GameObject.Find("Player").GetComponent<controls>().anchor = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().anchor = true;
				// Adds 5 to jumpHeight, the same field the spring raises by 3.
				GameObject.Find("Player").GetComponent<controls>().jumpHeight +=5;
				spawnItemPopup("Anchor", "Fall faster");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (horseShoe) 
			{
				GameObject.Find("Player").GetComponent<controls>().horseShoe = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().horseShoe = true;
				spawnItemPopup("Horseshoe", "More loot!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			
			if (scissors) 
			{
				GameObject.Find("Player").GetComponent<controls>().scissors = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().scissors = true;
				spawnItemPopup("Scissors", "Cut prices in half");
				// Halves the label of every itemPickup now in the scene, including this one. cost
				// was parsed before this block, so this purchase still pays the full price. Items
				// spawned later are halved in Start, so no label is halved twice by the same
				// scissors.
				itemPickup[] items = FindObjectsOfType(typeof(itemPickup)) as itemPickup[];
				foreach (itemPickup thisItem in items)
				{
					thisItem.halfOff();
				}
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (rum) 
			{
				GameObject.Find("Player").GetComponent<controls>().rum = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().rum = true;
				// Max health falls by 3, while current health is left as it is.
				GameObject.Find("Player").GetComponent<health>().maxHealth -= 3;
				GameObject.Find("Player").GetComponent<controls>().rateOfFire += .1f;
				GameObject.Find("Player").GetComponent<controls>().damage += 0.1f;
				GameObject.Find("Player").GetComponent<controls>().speed += 1;

				spawnItemPopup("Rum", "Boosts damage, fire rate, speed. Lowers health");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
				}

			if (armors)
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().armors = true;
				// The integer Random.Range excludes its upper bound, so this gives 2 to 5 armor.
				GameObject.Find("Player").GetComponent<health>().armor+=Random.Range(2,6);
				spawnItemPopup("Armor Box", "Gives armor");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
				}

			if (bombs)
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().bombs = true;
				// Gives 2 to 5 bombs, using the same exclusive upper bound.
				GameObject.Find("Player").GetComponent<controls>().bombs+=Random.Range(2,6);
				spawnItemPopup("Bombs", "Gives bombs");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
				}

			if (healths)
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().healths = true;
				// Adds 2 to 5 to current health directly, and this block does not compare the
				// result with maxHealth.
				GameObject.Find("Player").GetComponent<health>().currentHealth+=Random.Range(2,6);
				spawnItemPopup("Health Box", "Gives health");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
				}
				
			if (mystery) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().mystery = true;
				// Creates one free spawner at this spot, and randomItem destroys this object as
				// well.
				randomItem(Vector3.zero, true);
		AudioSource.PlayClipAtPoint(pickupSound, transform.position);
		Destroy(gameObject);
	}

			if (blowfish) 
			{
				GameObject.Find("Player").GetComponent<controls>().blowfish = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().blowfish = true;
				// poisonDamage++ adds a whole 1, twice the fangs' 0.5.
				GameObject.Find("Player").GetComponent<controls>().poisonDamage++;
				spawnItemPopup("Blowfish", "Poison damage!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (magnet) 
			{
				GameObject.Find("Player").GetComponent<controls>().magnet = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().magnet = true;
				// Sets the radius of the magnetAI on the magnet child to 48 outright, so a second
				// magnet changes nothing more.
				GameObject.Find("Player").transform.FindChild("Magnet").GetComponent<magnetAI>().radius = 48f;
				GameObject.Find("Player").transform.FindChild("Magnet").GetComponent<magnetAI>().magnet = true;
				spawnItemPopup("Magnet", "How does it work?");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (poisonBombs) 
			{
				GameObject.Find("Player").GetComponent<controls>().poisonBombs = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().poisonBombs = true;
				spawnItemPopup("Poison Bombs", "Poison...bombs...");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (triggerFinger) 
			{
				GameObject.Find("Player").GetComponent<controls>().triggerFinger = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().triggerFinger = true;
				GameObject.Find("Player").GetComponent<controls>().rateOfFire += 0.05f;
				spawnItemPopup("Trigger finger", "Fire rate up!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (flipFlops) 
			{
				GameObject.Find("Player").GetComponent<controls>().flipFlops = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().flipFlops = true;
				spawnItemPopup("Flip Flops", "Reduced lava damage");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (megaBullets) 
			{
				GameObject.Find("Player").GetComponent<controls>().megaBullets = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().megaBullets = true;
				GameObject.Find("Player").GetComponent<controls>().damage += 0.05f;
				spawnItemPopup("MEGA bullets", "Damage up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (adderol) 
			{
				GameObject.Find("Player").GetComponent<controls>().adderol = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().adderol = true;
				// Multiplicative, so the gain depends on the current speed and on the order of
				// purchases. Speed 10 with the +1.5 foot first and then × 1.15 gives 13.225; the
				// other order gives 13.0.
				GameObject.Find("Player").GetComponent<controls>().speed *= 1.15f;
				spawnItemPopup("Adderall", "Speed up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (shieldLover) 
			{
				GameObject.Find("Player").GetComponent<controls>().shieldLover = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().shieldLover = true;
				spawnItemPopup("Shield Lover", "More shield drops");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (cannonBall) 
			{
				GameObject.Find("Player").GetComponent<controls>().cannonBall = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().cannonBall = true;
				GameObject.Find("Player").GetComponent<controls>().damage += 0.15f;
				// The only item here that lowers rate of fire, by 0.1, in exchange for 0.15
				// damage.
				GameObject.Find("Player").GetComponent<controls>().rateOfFire -= 0.1f;
				spawnItemPopup("Cannon Ball", "damage up, fire rate down");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (fool) 
			{
				GameObject.Find("Player").GetComponent<controls>().fool = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().fool = true;
				// Both the damage on controls and the multiplier on healthMessenger double, so two
				// copies make each four times as large.
				GameObject.Find("Player").GetComponent<controls>().damage *= 2;
				GameObject.Find("Player").GetComponent<healthMessenger>().damageMutliplier *= 2;
				spawnItemPopup("Fool", "Double damage");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (miniMush) 
			{
				GameObject.Find("Player").GetComponent<controls>().miniMush = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().miniMush = true;
				// Sets the CharacterController height to 1.25 and midpoint to 0.25. Both values
				// are assigned, not scaled, so a second copy has no further effect.
				GameObject.Find("Player").GetComponent<CharacterController>().height = 1.25f;
				GameObject.Find("Player").GetComponent<controls>().midpoint = 0.25f;
				spawnItemPopup("Mushroom", "Maaaaagic");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (sail) 
			{
				GameObject.Find("Player").GetComponent<controls>().sail = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().sail = true;
				spawnItemPopup("Sail", "Increased mid-air speed");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (seaLegs) 
			{
				GameObject.Find("Player").GetComponent<controls>().seaLegs = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().seaLegs = true;
				// Triples current speed, including every earlier additive bonus. Speed 10 with the
				// winged foot first gives 34.5, while the foot bought after sea legs gives 31.5.
				GameObject.Find("Player").GetComponent<controls>().speed *= 3;
				spawnItemPopup("Sea Legs", "Quick feet");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (piracy) 
			{
				GameObject.Find("Player").GetComponent<controls>().piracy = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().piracy = true;
				spawnItemPopup("Piracy", "Blood money");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (angelwings) 
			{
				GameObject.Find("Player").GetComponent<controls>().angelwings = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().angelwings = true;
				spawnItemPopup("Angel Wings", "Double jump!");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (canobeans) 
			{
				GameObject.Find("Player").GetComponent<controls>().canobeans = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().canobeans = true;
				// Enables the beans effect on the magnet child's magnetAI, as well as setting the
				// flag on controls.
				GameObject.Find("Player").transform.FindChild("Magnet").GetComponent<magnetAI>().canobeans = true;
				spawnItemPopup("Can of Beans", "Damage nearby enemies");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (pieceoeight) 
			{
				GameObject.Find("Player").GetComponent<controls>().pieceoeight = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().pieceoeight = true;
				GameObject.Find("Player").GetComponent<controls>().damage += 0.1f;
				// Adds 0.1 damage and 1 speed; the lead item below trades 1 speed for 0.2 damage.
				GameObject.Find("Player").GetComponent<controls>().speed += 1;
				spawnItemPopup("Piece of Eight", "Speed + Damage up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (led) 
			{
				GameObject.Find("Player").GetComponent<controls>().led = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().led = true;
				GameObject.Find("Player").GetComponent<controls>().damage += 0.2f;
				GameObject.Find("Player").GetComponent<controls>().speed -= 1;
				spawnItemPopup("Lead", "Damage Up, speed down");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (exoskeleton) 
			{
				GameObject.Find("Player").GetComponent<controls>().exoskeleton = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().exoskeleton = true;
				// The exoskeleton flag is set on both controls and the health component.
				GameObject.Find("Player").GetComponent<health>().exoskeleton = true;
				spawnItemPopup("Shell", "Hearts before armor");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (navaltraining) 
			{
				GameObject.Find("Player").GetComponent<controls>().navaltraining = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().navaltraining = true;
				// Adds 0.2 each to damage and rate of fire.
				GameObject.Find("Player").GetComponent<controls>().damage += 0.2f;
				GameObject.Find("Player").GetComponent<controls>().rateOfFire += 0.2f;
				spawnItemPopup("Naval Training", "Damage + Fire Rate up");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}

			if (zenfocus) 
			{
				GameObject.Find("Player").GetComponent<controls>().zenfocus = true;
				GameObject.Find("Achievements").GetComponent<achievementData>().zenfocus = true;
				spawnItemPopup("Zen Focus", "Longer Powerups");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (blackHoleGun) 
			{
				// Weapon blocks show no popup. The name string passed to changeWeapon or
				// changeAltWeapon is the same one the left-hand block compares with myGun and
				// myAltGun.
				GameObject.Find("Achievements").GetComponent<achievementData>().blackHoleGun = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Annihilator");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (crossbow) 
			{
				// Main-weapon blocks call changeWeapon with the name matching the left-hand chain,
				// and set their achievementData flag.
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Crossbow");
				GameObject.Find("Achievements").GetComponent<achievementData>().crossbow = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (gileads) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Gilead's Gun");
				GameObject.Find("Achievements").GetComponent<achievementData>().gileadsgun = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (lazershotty) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Laser Shotgun");
				GameObject.Find("Achievements").GetComponent<achievementData>().lazershotty = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (flakCannon) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Flak Cannon");
				GameObject.Find("Achievements").GetComponent<achievementData>().flakCannon = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (grenadelauncher) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Grenade Launcher");
				GameObject.Find("Achievements").GetComponent<achievementData>().grenadelauncher = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (m14) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("M14");
				GameObject.Find("Achievements").GetComponent<achievementData>().m14 = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (rocketlauncher) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Rocket Launcher");
				GameObject.Find("Achievements").GetComponent<achievementData>().rocketlauncher = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (sickle) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Sickle");
				GameObject.Find("Achievements").GetComponent<achievementData>().sickle = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (shotgun) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Shotgun");
				GameObject.Find("Achievements").GetComponent<achievementData>().shotgun = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (trident) 
			{
				GameObject.Find("Player").GetComponent<controls>().changeWeapon("Trident");
				GameObject.Find("Achievements").GetComponent<achievementData>().trident = true;
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
	//--THIS IS WHERE THE ALT FUEL WEAPON ITEMS GO!--///			
			if (blowfishgun) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().blowfishgun = true;
				// Alt-weapon blocks call changeAltWeapon with the name matching the left-hand
				// block's myAltGun checks.
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Blowfish Gun");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (recoilRifle) 
			{
				

				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Recoil Rifle");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (laserrifle) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().laserrifle = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Laser Rifle");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (tenchisword) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().tenchisword = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Tenchi Sword");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (hanzPistol) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().hanzPistol = true;
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Hanz Pistol");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (cannon) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().cannon = true;
				
				GameObject.Find("Player").GetComponent<controls>().changeAltWeapon("Cannon");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			
			if (rabitfoot) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().rabitfoot = true;
				GameObject.Find("Player").GetComponent<controls>().rabitfoot = true;
				spawnItemPopup("Rabbit's Foot", "More Powerup drops");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (holywater) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().holywater = true;
				// Sets current health to max; unlike the keg, it leaves max health unchanged.
				GameObject.Find("Player").GetComponent<health>().currentHealth = GameObject.Find("Player").GetComponent<health>().maxHealth;
				spawnItemPopup("Holy Water", "Full health");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
			if (teslacoil) 
			{
				GameObject.Find("Achievements").GetComponent<achievementData>().teslacoil = true;
				GameObject.Find("Player").GetComponent<controls>().teslacoil = true;
				// Assigned, not added, so every tesla coil leaves the cap at 200. Current charge
				// is not filled.
				GameObject.Find("Player").GetComponent<controls>().maxSuperCharge = 200f;
				spawnItemPopup("Tesla Coil", "Increased Superweapon Charge");
				AudioSource.PlayClipAtPoint(pickupSound, transform.position);
				Destroy(gameObject);
			}
				// Free items are never charged. A price of 0 also charges nothing.
				if (!free && cost > 0)
				{	
					
					
					// forHealthItems was read before this call's effects ran. With it, cost comes
					// out of health, or out of bombs when kamikaze was already owned. For example,
					// health 5 and a label "H 2" leave health at 3.
					if (forHealthItems) {
						if (!hasKamikaze) {
							GameObject.Find("Player").GetComponent<health>().currentHealth -= cost;	
						}	else {
							GameObject.Find("Player").GetComponent<controls>().bombs -= cost;
							}						
					}	else {
					// spentMoney records that money has been spent at least once, and nothing here
					// clears it.
					GameObject.Find("Player").GetComponent<controls>().spentMoney = true;
					GameObject.Find("Player").GetComponent<controls>().money -= cost;
						}	
					}
						
					
				}
			}
	
	/// <summary>
	/// Replaces this object with a spawner clone at its position plus offset, turned 90 degrees
	/// about y, and marks the spawner free or not free. The chest calls this twice in one frame;
	/// both spawners are created, because the object is only removed at the end of the frame.
	/// </summary>
	public void randomItem(Vector3 offset,bool newIsFree) 
	{
		GameObject newSpawner; 
			newSpawner = Instantiate(spawner, transform.position+offset, Quaternion.AngleAxis(90,Vector3.up)) as GameObject;
			newSpawner.GetComponent<itemSpawner>().free = newIsFree;
			// Destroy is deferred, so the caller keeps running on this object for the rest of its
			// call, as pickUp does after the mystery blocks.
			Destroy(gameObject);
		}
		
	/// <summary>
	/// Halves the price in the label in place, keeping everything up to the marker. A call without
	/// ghost always halves. A call with ghost halves only if no earlier ghost call has, and then
	/// records that. Free items keep their text, but a ghost call still marks them.
	/// </summary>
	public void halfOff(bool ghost = false) {
		// With ghost false, the first operand alone is true, so ghosted is read only by ghost
		// calls.
		if (!ghost || !ghosted) {
			if (!free) {
			int markerIndex;
				if (GameObject.Find("Player").GetComponent<controls>().bloodydoubloon) {
				// Same marker rule as pickUp: in the H mode, markerIndex is the space after the H,
				// so markerIndex + 1 is the first digit.
				markerIndex = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("H")+1;
					
					}
				else {
					markerIndex = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("$");
							
					}
					
					
			int value;
			
			int.TryParse(transform.FindChild("Text").GetComponent<TextMesh>().text.Substring(markerIndex+1), out value);
			// Remove keeps the text up to the marker, or up to the space after the H, and the
			// halved number is appended. For example, "Rum $150" becomes "Rum $75", and "Rum H 3"
			// becomes "Rum H 1".
			transform.FindChild("Text").GetComponent<TextMesh>().text = transform.FindChild("Text").GetComponent<TextMesh>().text.Remove(markerIndex+1);
			// Integer division rounds down, and the minimum of 1 keeps a price from reaching 0: $1
			// stays $1 and H 1 stays H 1.
			int newValue = value/2;
			if (newValue < 1) {
				newValue = 1;
				}
			transform.FindChild("Text").GetComponent<TextMesh>().text += newValue;
				}
			}
			// ghosted is set after the check, so the first ghost call still halves.
			if (ghost) {
				ghosted = true;
				}
			}
	/// <summary>
	/// Converts a dollar label into a health label at 75 dollars per health point, rounding down
	/// with a minimum of 1. For example, "Rum $150" becomes "Rum H 2", while "$100" and "$40" both
	/// give H 1. Free items are left alone. The $ search runs whatever the doubloon state is.
	/// </summary>
	public void costHealth() {
		if (!free) {
			int markerIndex;

			markerIndex = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("$");
					
					
			int value;
			int.TryParse(transform.FindChild("Text").GetComponent<TextMesh>().text.Substring(markerIndex+1), out value);

			// Remove starts at the $ itself, so the marker is dropped and "H " takes its place.
			// Any space before the $ stays, which gives the "...H n" form that pickUp and halfOff
			// expect.
			transform.FindChild("Text").GetComponent<TextMesh>().text = transform.FindChild("Text").GetComponent<TextMesh>().text.Remove(markerIndex);
			// 75 dollars per health point, rounded down: $149 gives 1 and $150 gives 2.
			int newValue = value/75;
			if (newValue < 1) {
				newValue = 1;
				}
			transform.FindChild("Text").GetComponent<TextMesh>().text += "H " + newValue;
				}
			}
			
	/// <summary>
	/// Returns the name part of the label. It finds the price marker for the current mode and takes
	/// the first (marker index − 2) characters.
	/// </summary>
	public string getName() {
		int nameEnd;
		if (GameObject.Find("Player").GetComponent<controls>().bloodydoubloon) {
		nameEnd = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("H")-1;
			
			}
		else {
			nameEnd = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("$")-1;
					
			}
		// Falls back to the $ marker when the doubloon is owned but the label has no H, or has one
		// too close to the start; in those cases the index is 0 or less.
		if (nameEnd <= 0) {
			
			nameEnd = transform.FindChild("Text").GetComponent<TextMesh>().text.LastIndexOf("$")-1;
			}
			
		// nameEnd is already one before the marker, and the length passed here is one less again.
		return transform.FindChild("Text").GetComponent<TextMesh>().text.Substring(0, nameEnd-1);
		}
		
	/// <summary>
	/// Shows the name and a one-line description as two TextMesh clones under the "GUI Camera"
	/// object: the name at height 1 and the description at 0.5, both 3 units in front of the
	/// camera. Nothing here removes them.
	/// </summary>
	void spawnItemPopup(string theName, string theEffect) {
		GameObject nameThing;
		nameThing = Instantiate(itemName) as GameObject;
		nameThing.transform.parent = GameObject.Find("GUI Camera").transform;
		// Local position and rotation are set after parenting, so they are relative to the camera.
		nameThing.transform.localPosition = new Vector3(0,1f,3);
		nameThing.transform.localRotation = Quaternion.identity;
		nameThing.GetComponent<TextMesh>().text = theName;
		GameObject effectThing;
		effectThing = Instantiate(itemEffect) as GameObject;
		effectThing.transform.parent = GameObject.Find("GUI Camera").transform;
		effectThing.transform.localPosition = new Vector3(0,0.5f,3);
		effectThing.transform.localRotation = Quaternion.identity;
		effectThing.GetComponent<TextMesh>().text = theEffect;
		}
		
		/// <summary>
		/// Brings a newly spawned item in line with what the player already owns. Doubloon prices
		/// become health prices, then scissors halve them. Free items get a tiny label and lose
		/// their tag. Weapon items are tagged afterward, so a free weapon still ends up tagged
		/// "Item".
		/// </summary>
		void Start() {
			if (!free) {
				// costHealth runs before halfOff, so the halving works on the health number: $300
				// becomes H 4, then H 2. halfOff picks the H marker because it checks the doubloon
				// flag itself.
				if (GameObject.Find("Player").GetComponent<controls>().bloodydoubloon) {
					costHealth();
					}
				if (GameObject.Find("Player").GetComponent<controls>().scissors) {
					halfOff();
					}
				}
			if (free) {
				if (transform.FindChild("Text")) {
					// Shrinks the label of a free item to font size 1.
					transform.FindChild("Text").gameObject.GetComponent<TextMesh>().fontSize = 1;
					}
				// Only this object's tag changes; OnTriggerEnter checks the tag of the other
				// collider, not this one.
				tag = "Untagged";
				}
				
			if (crossbow || sickle || recoilRifle || shotgun || m14 || rocketlauncher || grenadelauncher || trident || gileads || flakCannon || blackHoleGun || lazershotty || blowfishgun || laserrifle || tenchisword || hanzPistol || cannon) {
				tag = "Item";
				}
			
			// A contact item the player already owns becomes a free random spawner right away.
			// randomItem destroys this object, so the same contact item is never collected twice.
			if (blubber && GameObject.Find("Player").GetComponent<controls>().blubber) {
				randomItem(Vector3.zero,true);
				}
			if (skull && GameObject.Find("Player").GetComponent<controls>().skull) {
				randomItem(Vector3.zero,true);
				}
			if (wings && GameObject.Find("Player").GetComponent<controls>().wings) {
				randomItem(Vector3.zero,true);
				}
			if (coat && GameObject.Find("Player").GetComponent<controls>().coat) {
				randomItem(Vector3.zero,true);
				}
			if (scream && GameObject.Find("Player").GetComponent<controls>().scream) {
				randomItem(Vector3.zero,true);
				}
			if (fangs && GameObject.Find("Player").GetComponent<controls>().fangs) {
				randomItem(Vector3.zero,true);
				}
			if (tentacles && GameObject.Find("Player").GetComponent<controls>().tentacles) {
				randomItem(Vector3.zero,true);
				}
			if (harp && GameObject.Find("Player").GetComponent<controls>().harp) {
				randomItem(Vector3.zero,true);
				}
			// The shell flag is checked against snailShell on controls, the field that
			// OnTriggerEnter sets for it.
			if (shell && GameObject.Find("Player").GetComponent<controls>().snailShell) {
				randomItem(Vector3.zero,true);
				}
			if (hull && GameObject.Find("Player").GetComponent<controls>().hull) {
				randomItem(Vector3.zero,true);
				}
			if (turtleShell && GameObject.Find("Player").GetComponent<controls>().turtleShell) {
				randomItem(Vector3.zero,true);
				}
			if (sawfish && GameObject.Find("Player").GetComponent<controls>().sawfish) {
				randomItem(Vector3.zero,true);
				}
			if (knife && GameObject.Find("Player").GetComponent<controls>().knife) {
				randomItem(Vector3.zero,true);
				}
			
			
		}
	// Update is called once per frame
	void Update () {

	}
}
