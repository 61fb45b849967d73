/*
 * Spawns exactly one randomly chosen pickup prefab at this object's position and rotation when the
 * object starts. Start keeps drawing a random case number until a case passes its gate and calls
 * Instantiate. An item is turned away if the player's matching flag on controls is set, and a
 * weapon if the player's primary or secondary weapon string already equals its name. Most cases
 * also turn the pick away if a copy named after its prefab with "(Clone)" already exists in the
 * scene, and some also need a flag on the scene's achievementData. The spawned object's itemPickup
 * receives this spawner's free and ghosted values, and non-weapon pickups also get their
 * SphereCollider.isTrigger set from free.
 */
using UnityEngine;

/// <summary>
/// One-shot spawner: all of its work happens inside Start, and Update does nothing. The pickup is
/// created with Instantiate(prefab, position, rotation) and no parent, so it lives at the scene
/// root and is not tied to this spawner's lifetime or later movement.
/// </summary>
public class itemSpawner : MonoBehaviour {

	/// <summary>
	/// Prefab slots set in the Inspector and handed to Instantiate by the switch cases in Start. A
	/// slot is only read when its case is drawn and its gate passes, so an unassigned slot shows up
	/// only on that roll. Weapon slots appear in both switches. Item slots appear only in the
	/// 97-case switch.
	/// </summary>
	public GameObject bubbleGum;
	public GameObject kissOfDeath;
	public GameObject lightningBolt;
	public GameObject powderKeg;
	public GameObject spinach;
	public GameObject springShoes;
	public GameObject wingedFoot;
	public GameObject shotgun;
	public GameObject m14;
	public GameObject crossbow;
	public GameObject gilead;
	public GameObject anchor;
	public GameObject horseShoe;
	public GameObject rum;
	public GameObject scissors;
	public GameObject nadeLauncher;
	public GameObject armors;
	public GameObject bombs;
	public GameObject healths;
	public GameObject mystery;
	public GameObject trident;
	public GameObject blowfish;
	public GameObject magnet;
	public GameObject poisonBombs;
	public GameObject triggerFinger;
	public GameObject flipFlops;
	public GameObject megaBullets;
	public GameObject adderol;
	public GameObject shieldLover;
	public GameObject sickle;
	public GameObject rocketLauncher;
	public GameObject greenscurse;
	public GameObject lighthouse;
	public GameObject starfish;
	public GameObject almanac;
	public GameObject vitaminc;
	public GameObject gaangussoul;
	public GameObject ironheart;
	public GameObject cherrybomb;
	public GameObject cannonBall;
	public GameObject seaLegs;
	public GameObject miniMush;
	public GameObject sail;
	public GameObject fool;
	public GameObject piracy;
	public GameObject angelwings;
	public GameObject canobeans;
	public GameObject pieceoeight;
	public GameObject led;
	public GameObject exoskeleton;
	public GameObject navaltraining;
	public GameObject zenfocus;
	public GameObject holywater;
	public GameObject rabitfoot;
	public GameObject teslacoil;
	public GameObject superboost;
	public GameObject tar;
	public GameObject powerofgods;
	public GameObject dingy;
	public GameObject beard;
	public GameObject bloodydoubloon;
	public GameObject rage;
	public GameObject blowfishgun;
	public GameObject laserrifle;
	public GameObject tenchisword;
	public GameObject mysteryChest;
	public GameObject chain;
	public GameObject tearstone;
	public GameObject blastshield;
	public GameObject ghost;
	public GameObject oilcan;
	public GameObject davyjones;
	public GameObject hook;
	public GameObject propeller;
	public GameObject doxy;
	public GameObject lefthand;
	public GameObject cannon;
	public GameObject hanzPistol;
	public GameObject keg;
	public GameObject oar;
	public GameObject halo;
	public GameObject bottleOpener;
	public GameObject flipper;
	public GameObject mario;
	public GameObject sandShark;
	public GameObject chosenOne;
	public GameObject hanzChainsaws;
	public GameObject kamikaze;
	public GameObject eyePatch;
	public GameObject eyeofDubbbz;
	public GameObject coinOfate;
	public GameObject evilEye;
	public GameObject vampire;
	public GameObject lazershotty;
	public GameObject flakCannon;
	public GameObject blackHoleGun;
	public GameObject defib;
	public GameObject recoilRifle;
	/// <summary>
	/// Copied into itemPickup.free on every spawned object. For non-weapon pickups it is also
	/// written to SphereCollider.isTrigger, so when true the sphere acts as a trigger and reports
	/// overlaps instead of blocking bodies. Set it before Start runs, either in the Inspector or
	/// right after instantiating the spawner, because Start reads it once.
	/// </summary>
	public bool free = false;
	/// <summary>
	/// Chooses which switch Start uses. When true, only the 16 weapon cases can be drawn and every
	/// item, armor, health and chest case is skipped. Start reads it on each loop pass but nothing
	/// changes it there, and a change after Start has no effect.
	/// </summary>
	public bool gunsOnly = false;
	/// <summary>
	/// Passed straight through to itemPickup.ghosted on every spawn, weapons included. The spawner
	/// itself never reads it for any decision.
	/// </summary>
	public bool ghosted = false;

	// Use this for initialization
	void Start () {
		// Precondition: an active GameObject named exactly "Player" carrying a controls component
		// must exist when this Start runs. Its flags and the myGun and myAltGun strings are what
		// every gate below compares against. The values are read live on each draw, not cached per
		// case.
		controls player = GameObject.Find ("Player").GetComponent<controls> ();
		// Loop exit flag. It is set to true only inside a branch that has just called Instantiate,
		// and break then leaves the switch, so each Start produces exactly one spawned object once
		// the loop ends.
		bool finished = false;

		// Rejection sampling. Each pass draws a case, and a failed gate just breaks without
		// setting finished, so the loop draws again. Nothing the gates read changes during the
		// loop, so the result is uniform over the cases eligible at that moment. For example, with
		// 60 of the 97 cases passing, each spawns with chance 1/60, and the expected number of
		// draws is 97/60, about 1.6.
		while (!finished) {
			// Evaluated on each pass, but gunsOnly is never written inside Start, so one call of
			// Start stays in the same switch on every draw.
			if (!gunsOnly) {
				// Random.Range with int arguments excludes the upper bound, so this yields 0
				// through 96, matching cases 0 to 96. A new case needs the 97 raised as well, or
				// the new case can never be drawn. The switch has no default, so a number with no
				// case simply loops again.
				switch (Random.Range (0, 97)) {
				case 0:
					// Weapon gate: the weapon is skipped if the player's primary weapon string
					// equals its name, or if an active "<name>(Clone)" object is already in the
					// scene. GameObject.Find only sees active objects, so an inactive leftover
					// copy does not block a respawn. The string must match both the player's
					// stored name and the prefab asset name.
					if (player.myGun != "Gilead's Gun" && GameObject.Find("Gilead's Gun(Clone)") == null) {
						GameObject newItem = Instantiate (gilead, transform.position, transform.rotation) as GameObject;
						// Weapon cases set only the itemPickup fields and leave the collider as
						// the prefab has it. The item cases below also write
						// SphereCollider.isTrigger. itemPickup must be present on the root of
						// every prefab spawned here, since GetComponent is called on the instance
						// directly.
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 1:
					// Item gate: the player's bool for this item must be false and no active
					// "gumPrefab(Clone)" may exist. Unity names an instantiated copy after its
					// prefab plus "(Clone)", so renaming the prefab asset changes what this Find
					// must look for. For example, if an uncollected gum still sits elsewhere in
					// the level, this case is rejected and another number is drawn.
					if (!player.bubbleGum && GameObject.Find("gumPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (bubbleGum, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						// Written for both values of free. When free is false, isTrigger is forced
						// false even if the prefab had it on, so the pickup becomes a solid
						// collider. Every non-weapon prefab needs a SphereCollider on its root for
						// this line to run.
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 2:
					// Three-part gate evaluated left to right with short-circuit &&. The
					// Achievements lookup and its achievementData component are only touched when
					// the player lacks the item and no copy is in the scene. That object must
					// exist in that situation, and its genocidal flag must be true for this item
					// to be spawnable at all.
					if (!player.kissOfDeath && GameObject.Find("kissofdeathPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().genocidal) {
						GameObject newItem = Instantiate (kissOfDeath, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 3:
					// Same item gate as case 1 with no achievement requirement, so this item is in
					// the pool from the start as long as the player lacks it and none is lying in
					// the scene.
					if (!player.lightningBolt && GameObject.Find("lightningboltPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (lightningBolt, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 4:
					if (!player.powderKeg && GameObject.Find("powderkegPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (powderKeg, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 5:
					if (!player.spinach && GameObject.Find("spinachPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (spinach, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 6:
					if (!player.springShoes && GameObject.Find("springPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (springShoes, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 7:
					if (!player.wingedFoot && GameObject.Find("wingedbootPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (wingedFoot, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 8:
					// Only one primary weapon name is stored, so only the weapon currently held in
					// that slot is skipped. For example, while myGun is "Shotgun" this case is
					// rejected, but case 10 can still spawn a Crossbow.
					if (player.myGun != "Shotgun" && GameObject.Find("Shotgun(Clone)") == null) {
						GameObject newItem = Instantiate (shotgun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 9:
					// Besides the held-weapon and duplicate checks, the M14 needs
					// achievementData.op. The same three conditions are repeated in case 2 of the
					// weapons-only switch, so a change to this gate must be made in both places.
					if (player.myGun != "M14" && GameObject.Find("M14(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().op) {
						GameObject newItem = Instantiate (m14, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 10:
					if (player.myGun != "Crossbow" && GameObject.Find("Crossbow(Clone)") == null) {
						GameObject newItem = Instantiate (crossbow, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 11:
					// Plain item gate. Items that need no achievement, like this one, make up most
					// of the main switch, which keeps the eligible pool large early on.
					if (!player.anchor && GameObject.Find("anchorPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (anchor, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 12:
					if (!player.horseShoe && GameObject.Find("horseShoePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (horseShoe, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 13:
					if (!player.rum && GameObject.Find("rumPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (rum, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 14:
					if (!player.scissors && GameObject.Find("scissorsPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (scissors, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 15:
					// The compared string is "Grenade Launcher", not the field name nadeLauncher.
					// Both the player's myGun value and the prefab's clone name are expected to
					// use that display text.
					if (player.myGun != "Grenade Launcher" && GameObject.Find("Grenade Launcher(Clone)") == null) {
						GameObject newItem = Instantiate (nadeLauncher, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 16:
					// This case has no condition. Its variable is declared directly in the switch
					// section, and all sections of a C# switch share one scope, so it needs a name
					// unique to that section. The gated cases can each reuse newItem because
					// theirs sits inside an if block. With no duplicate check, several armor
					// pickups can coexist.
					GameObject newArmors = Instantiate (armors, transform.position, transform.rotation) as GameObject;
					newArmors.GetComponent<itemPickup> ().free = free;
					newArmors.GetComponent<itemPickup> ().ghosted = ghosted;
					newArmors.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 17:
					// Gated only by the hehHehHeh achievement, with no player flag and no scene
					// check. Once unlocked, a bomb pickup can spawn any number of times, even with
					// others already present.
					if(GameObject.Find("Achievements").GetComponent<achievementData>().hehHehHeh){
						GameObject newItem = Instantiate (bombs, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 18:
					// Another case with no condition. With cases 16, 19, 51, 55 and 56 this makes
					// six of the 97, so in the main switch each draw has at least a 6/97 chance of
					// ending the loop whatever the player holds.
					GameObject newHealths = Instantiate (healths, transform.position, transform.rotation) as GameObject;
					newHealths.GetComponent<itemPickup> ().free = free;
					newHealths.GetComponent<itemPickup> ().ghosted = ghosted;
					newHealths.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 19:
					// The mystery pickup has no gate at all, like armors and healths. It always
					// stays in the pool and adds 1/97 to every draw.
					GameObject newMystery = Instantiate (mystery, transform.position, transform.rotation) as GameObject;
					newMystery.GetComponent<itemPickup> ().free = free;
					newMystery.GetComponent<itemPickup> ().ghosted = ghosted;
					newMystery.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 20:
					// This is the blowfish item, gated by player.blowfish, a
					// "blowFishPrefab(Clone)" check and notWorthTheTrouble. It is separate from
					// the Blowfish Gun in case 61, which is compared against myAltGun, so holding
					// one never blocks the other.
					if (!player.blowfish && GameObject.Find("blowFishPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().notWorthTheTrouble) {
						GameObject newItem = Instantiate (blowfish, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 21:
					if (!player.magnet && GameObject.Find("magnetPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (magnet, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 22:
					if (!player.poisonBombs && GameObject.Find("poisonBombPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (poisonBombs, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 23:
					// Plain item gate. The prefab name checked, triggerFingerPrefab, follows the
					// same "<prefab>(Clone)" convention the duplicate checks rely on.
					if (!player.triggerFinger && GameObject.Find("triggerFingerPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (triggerFinger, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 24:
					if (!player.flipFlops && GameObject.Find("flipFlopPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (flipFlops, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 25:
					if (!player.megaBullets && GameObject.Find("megaBulletPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (megaBullets, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 26:
					// Needs the addicted achievement on top of the usual player-flag and duplicate
					// checks. Until it is earned, drawing 26 always leads to a redraw.
					if (!player.adderol && GameObject.Find("adderolPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().addicted) {
						GameObject newItem = Instantiate (adderol, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 27:
					// The item field is shieldLover but the scene check looks for
					// "shieldRateUpPrefab(Clone)". The string has to match the actual prefab asset
					// name, not the field name.
					if (!player.shieldLover && GameObject.Find("shieldRateUpPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().padded) {
						GameObject newItem = Instantiate (shieldLover, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 28:
					if (player.myGun != "Sickle" && GameObject.Find("Sickle(Clone)") == null) {
						GameObject newItem = Instantiate (sickle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 29:
					if (player.myGun != "Rocket Launcher" && GameObject.Find("Rocket Launcher(Clone)") == null) {
						GameObject newItem = Instantiate (rocketLauncher, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 30:
					// Gated by the dynomite achievement plus the usual player flag and scene
					// duplicate check.
					if (!player.cherrybomb && GameObject.Find("cherryBombPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().dynomite) {
						GameObject newItem = Instantiate (cherrybomb, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 31:
					if (!player.ironheart && GameObject.Find("ironHeartPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (ironheart, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 32:
					if (!player.gaangussoul && GameObject.Find("gaangusSoulPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (gaangussoul, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 33:
					if (!player.vitaminc && GameObject.Find("vitamincPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (vitaminc, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 34:
					if (!player.almanac && GameObject.Find("compassPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().completionist) {
						GameObject newItem = Instantiate (almanac, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 35:
					// Uses the doubleTap achievement, the same flag that gates the mystery chest
					// in case 64. Earning it adds both cases to the pool at once.
					if (!player.starfish && GameObject.Find("starFishPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().doubleTap) {
						GameObject newItem = Instantiate (starfish, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 36:
					if (!player.lighthouse && GameObject.Find("lightHousePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (lighthouse, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 37:
					if (!player.greenscurse && GameObject.Find("greensOvariesPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (greenscurse, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 38:
					// Needs achievementData.pacifist in addition to the player flag and duplicate
					// checks.
					if (!player.cannonBall && GameObject.Find("cannonballPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().pacifist) {
						GameObject newItem = Instantiate (cannonBall, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 39:
					if (!player.seaLegs && GameObject.Find("sealegsPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().sureFooting) {
						GameObject newItem = Instantiate (seaLegs, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 40:
					if (!player.miniMush && GameObject.Find("mushroomPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (miniMush, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 41:
					if (!player.sail && GameObject.Find("sailPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (sail, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 42:
					if (!player.fool && GameObject.Find("foolPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (fool, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 43:
					if (!player.piracy && GameObject.Find("piracyPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (piracy, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 44:
					// Needs bottomFeeder. As in every gated case, the achievement check comes
					// last, so it is skipped when the player already has angelwings.
					if (!player.angelwings && GameObject.Find("angelwingsPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().bottomFeeder) {
						GameObject newItem = Instantiate (angelwings, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 45:
					if (!player.canobeans && GameObject.Find("canobeansPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (canobeans, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 46:
					if (!player.pieceoeight && GameObject.Find("pieceOeightPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (pieceoeight, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 47:
					if (!player.led && GameObject.Find("ledPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (led, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 48:
					// Needs tooEasy, checked only after the player flag and scene check pass.
					if (!player.exoskeleton && GameObject.Find("exoskeletonPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().tooEasy) {
						GameObject newItem = Instantiate (exoskeleton, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 49:
					if (!player.navaltraining && GameObject.Find("navalTrainingPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (navaltraining, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 50:
					if (!player.zenfocus && GameObject.Find("zenFocusPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (zenfocus, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 51:
					// Holy water has no condition, unlike most items. It can spawn even if the
					// player or the scene already has some.
					GameObject newHolywater = Instantiate (holywater, transform.position, transform.rotation) as GameObject;
					newHolywater.GetComponent<itemPickup> ().free = free;
					newHolywater.GetComponent<itemPickup> ().ghosted = ghosted;
					newHolywater.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 52:
					if(!player.rabitfoot && GameObject.Find("rabitfootPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (rabitfoot, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 53:
					if(!player.teslacoil && GameObject.Find("teslacoilPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (teslacoil, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 54:
					if(!player.superboost && GameObject.Find("superboostPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (superboost, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 55:
					// Tar is another case with no condition. It can always be spawned and repeats
					// are allowed.
					GameObject newTar = Instantiate (tar, transform.position, transform.rotation) as GameObject;
					newTar.GetComponent<itemPickup> ().free = free;
					newTar.GetComponent<itemPickup> ().ghosted = ghosted;
					newTar.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 56:
					// The last of the six cases with no condition. With it, the main switch can
					// never run out of spawnable options.
					GameObject newPowerofgods = Instantiate (powerofgods, transform.position, transform.rotation) as GameObject;
					newPowerofgods.GetComponent<itemPickup> ().free = free;
					newPowerofgods.GetComponent<itemPickup> ().ghosted = ghosted;
					newPowerofgods.GetComponent<SphereCollider> ().isTrigger = free;
					finished = true;
					break;
				case 57:
					if(!player.dingy && GameObject.Find("dingyPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (dingy, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 58:
					// Gated by the gorton achievement plus the player flag and scene checks.
					if(!player.beard && GameObject.Find("beardPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().gorton) {
						GameObject newItem = Instantiate (beard, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 59:
					// Needs achievementData.frugal. The scene check looks for
					// "bloodydoubloonPrefab(Clone)".
					if(!player.bloodydoubloon && GameObject.Find("bloodydoubloonPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().frugal) {
						GameObject newItem = Instantiate (bloodydoubloon, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 60:
					if(!player.rage && GameObject.Find("ragePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (rage, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 61:
					// Secondary-weapon gate: cases 61, 62, 63, 74, 75, 94 and 95 compare against
					// myAltGun, while the other weapons compare against myGun. A weapon is skipped
					// only when it equals the slot it is tested against.
					if (player.myAltGun != "Blowfish Gun" && GameObject.Find("Blowfish Gun(Clone)") == null) {
						GameObject newItem = Instantiate (blowfishgun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 62:
					// The Laser Rifle needs the achievement flag named gilead. That flag is
					// separate from Gilead's Gun in case 0, which has no achievement gate.
					if (player.myAltGun != "Laser Rifle" && GameObject.Find("Laser Rifle(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().gilead) {
						GameObject newItem = Instantiate (laserrifle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 63:
					if (player.myAltGun != "Tenchi Sword" && GameObject.Find("Tenchi Sword(Clone)") == null) {
						GameObject newItem = Instantiate (tenchisword, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 64:
					// The mystery chest is gated only by doubleTap, with no player flag and no
					// scene check. Once unlocked, several chests can exist at the same time.
					if(GameObject.Find("Achievements").GetComponent<achievementData>().doubleTap) {
						GameObject newItem = Instantiate (mysteryChest, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 65:
					// Needs seriousPlayer in addition to the player flag and "chainPrefab(Clone)"
					// check.
					if(!player.chain && GameObject.Find("chainPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().seriousPlayer) {
						GameObject newItem = Instantiate (chain, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 66:
					if(!player.tearstone && GameObject.Find("redtearstonePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (tearstone, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 67:
					if(!player.blastshield && GameObject.Find("blastshieldPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (blastshield, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 68:
					// Needs whoYaGonnaCall. Note that the field here is ghost, while the spawner's
					// own ghosted flag is an unrelated setting passed to every spawn.
					if(!player.ghost && GameObject.Find("ghostPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().whoYaGonnaCall) {
						GameObject newItem = Instantiate (ghost, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 69:
					if(!player.oilcan && GameObject.Find("oilcanPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (oilcan, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 70:
					if(!player.hook && GameObject.Find("hookPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (hook, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 71:
					if(!player.propeller && GameObject.Find("propellerPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (propeller, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 72:
					if(!player.doxy && GameObject.Find("doxyPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (doxy, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 73:
					// Needs trueVictory. Until it is earned, drawing 73 always redraws.
					if(!player.lefthand && GameObject.Find("lefthandPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().trueVictory) {
						GameObject newItem = Instantiate (lefthand, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 74:
					// Compared against the secondary slot. The item-style flags such as player.keg
					// are not consulted for weapons.
					if (player.myAltGun != "Cannon" && GameObject.Find("Cannon(Clone)") == null) {
						GameObject newItem = Instantiate (cannon, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 75:
					if (player.myAltGun != "Hanz Pistol" && GameObject.Find("Hanz Pistol(Clone)") == null) {
						GameObject newItem = Instantiate (hanzPistol, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 76:
					// The field is davyjones but the scene check looks for
					// "djlockerPrefab(Clone)", which must match the prefab asset name. The case is
					// also gated by pickyEater.
					if(!player.davyjones && GameObject.Find("djlockerPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().pickyEater) {
						GameObject newItem = Instantiate (davyjones, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 77:
					if(!player.keg && GameObject.Find("kegPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (keg, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 78:
					// Needs unsureFooting. Case 39 needs the sureFooting flag instead, so the two
					// achievements open different items.
					if(!player.oar && GameObject.Find("oarPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().unsureFooting) {
						GameObject newItem = Instantiate (oar, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 79:
					if(!player.halo && GameObject.Find("haloPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (halo, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 80:
					if(!player.bottleOpener && GameObject.Find("bottleOpenerPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (bottleOpener, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 81:
					if(!player.flipper && GameObject.Find("flipperPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (flipper, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 82:
					if(!player.mario && GameObject.Find("marioPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (mario, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 83:
					if(!player.sandShark && GameObject.Find("sandsharkPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (sandShark, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 84:
					// Both the item and its gate share the name chosenOne: the player's chosenOne
					// bool must be false and the achievementData chosenOne flag must be true.
					if(!player.chosenOne && GameObject.Find("chosenonePrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().chosenOne) {
						GameObject newItem = Instantiate (chosenOne, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 85:
					if(!player.hanzChainsaws && GameObject.Find("chainsawPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (hanzChainsaws, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 86:
					if(!player.kamikaze && GameObject.Find("kamikazePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (kamikaze, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 87:
					// Needs nightVision in addition to the player flag and "eyepatchPrefab(Clone)"
					// check.
					if(!player.eyePatch && GameObject.Find("eyepatchPrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().nightVision) {
						GameObject newItem = Instantiate (eyePatch, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 88:
					if(!player.eyeofDubbbz && GameObject.Find("eyeofdubbbzPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (eyeofDubbbz, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 89:
					if(!player.coinOfate && GameObject.Find("coinofatePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (coinOfate, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 90:
					if(!player.evilEye && GameObject.Find("evilEyePrefab(Clone)") == null) {
						GameObject newItem = Instantiate (evilEye, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 91:
					// Needs monsterHunter. It is the last item case with an achievement gate in
					// the main switch.
					if(!player.vampire && GameObject.Find("vampirePrefab(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().monsterHunter) {
						GameObject newItem = Instantiate (vampire, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				case 92:
					// Flak Cannon and Laser Shotgun (cases 92 and 93) compare against the primary
					// slot myGun, like Shotgun and Crossbow, not against myAltGun.
					if (player.myGun != "Flak Cannon" && GameObject.Find("Flak Cannon(Clone)") == null) {
						GameObject newItem = Instantiate (flakCannon, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 93:
					if (player.myGun != "Laser Shotgun" && GameObject.Find("Laser Shotgun(Clone)") == null) {
						GameObject newItem = Instantiate (lazershotty, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 94:
					// The field is blackHoleGun but the name compared and searched is
					// "Annihilator". The player's myAltGun and the prefab asset name must use that
					// text.
					if (player.myAltGun != "Annihilator" && GameObject.Find("Annihilator(Clone)") == null) {
						GameObject newItem = Instantiate (blackHoleGun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 95:
					if (player.myAltGun != "Recoil Rifle" && GameObject.Find("Recoil Rifle(Clone)") == null) {
						GameObject newItem = Instantiate (recoilRifle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 96:
					// The only gate is the scene check: the player's state is not consulted. At
					// most one uncollected defib from this path can be in the scene, but a new one
					// can spawn whatever the player already has.
					if(GameObject.Find("defibPrefab(Clone)") == null) {
						GameObject newItem = Instantiate (defib, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						newItem.GetComponent<SphereCollider> ().isTrigger = free;
						finished = true;
					}
					break;
				}
			} else {
				// Weapons-only pool: 16 cases, upper bound exclusive, giving 0 to 15. It has the
				// same 16 weapons and the same conditions as the main switch, with different case
				// numbers. There is no case without a condition, so the loop ends only when some
				// weapon passes. For example, with Shotgun held, Cannon as the alt, and M14 and
				// Laser Rifle locked, 12 remain, each with a 1/12 chance, and the expected number
				// of draws is 16/12.
				switch (Random.Range (0,16)) {

				case 0:
					// Case numbers differ from the main switch (Shotgun is 1 here and 8 there,
					// Cannon is 10 here and 74 there), so an edit to a weapon's gate or prefab
					// must be made at both locations.
					if (player.myGun != "Gilead's Gun" && GameObject.Find("Gilead's Gun(Clone)") == null) {
						GameObject newItem = Instantiate (gilead, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 1:
					// Same gate as main-switch case 8. Spawned weapons get free and ghosted but no
					// collider change, as in the main switch.
					if (player.myGun != "Shotgun" && GameObject.Find("Shotgun(Clone)") == null) {
						GameObject newItem = Instantiate (shotgun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 2:
					// The op achievement gate is duplicated here from main case 9. Without op, the
					// M14 can never come from either switch.
					if (player.myGun != "M14" && GameObject.Find("M14(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().op) {
						GameObject newItem = Instantiate (m14, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 3:
					if (player.myGun != "Crossbow" && GameObject.Find("Crossbow(Clone)") == null) {
						GameObject newItem = Instantiate (crossbow, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 4:
					if (player.myGun != "Grenade Launcher" && GameObject.Find("Grenade Launcher(Clone)") == null) {
						GameObject newItem = Instantiate (nadeLauncher, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 5:
					if (player.myGun != "Sickle" && GameObject.Find("Sickle(Clone)") == null) {
						GameObject newItem = Instantiate (sickle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 6:
					if (player.myGun != "Rocket Launcher" && GameObject.Find("Rocket Launcher(Clone)") == null) {
						GameObject newItem = Instantiate (rocketLauncher, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 7:
					// From here on, cases 7 to 11, 14 and 15 test the secondary slot myAltGun.
					// Cases 12 and 13 go back to myGun, the same split as in the main switch.
					if (player.myAltGun != "Blowfish Gun" && GameObject.Find("Blowfish Gun(Clone)") == null) {
						GameObject newItem = Instantiate (blowfishgun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 8:
					// Laser Rifle again needs the gilead achievement flag, mirroring main case 62.
					if (player.myAltGun != "Laser Rifle" && GameObject.Find("Laser Rifle(Clone)") == null && GameObject.Find("Achievements").GetComponent<achievementData>().gilead) {
						GameObject newItem = Instantiate (laserrifle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 9:
					if (player.myAltGun != "Tenchi Sword" && GameObject.Find("Tenchi Sword(Clone)") == null) {
						GameObject newItem = Instantiate (tenchisword, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 10:
					if (player.myAltGun != "Cannon" && GameObject.Find("Cannon(Clone)") == null) {
						GameObject newItem = Instantiate (cannon, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 11:
					if (player.myAltGun != "Hanz Pistol" && GameObject.Find("Hanz Pistol(Clone)") == null) {
						GameObject newItem = Instantiate (hanzPistol, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 12:
					if (player.myGun != "Flak Cannon" && GameObject.Find("Flak Cannon(Clone)") == null) {
						GameObject newItem = Instantiate (flakCannon, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 13:
					if (player.myGun != "Laser Shotgun" && GameObject.Find("Laser Shotgun(Clone)") == null) {
						GameObject newItem = Instantiate (lazershotty, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 14:
					if (player.myAltGun != "Annihilator" && GameObject.Find("Annihilator(Clone)") == null) {
						GameObject newItem = Instantiate (blackHoleGun, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				case 15:
					// Final case. The 16 in Random.Range above must equal this switch's case
					// count, so adding a weapon here also means raising that bound.
					if (player.myAltGun != "Recoil Rifle" && GameObject.Find("Recoil Rifle(Clone)") == null) {
						GameObject newItem = Instantiate (recoilRifle, transform.position, transform.rotation) as GameObject;
						newItem.GetComponent<itemPickup> ().free = free;
						newItem.GetComponent<itemPickup> ().ghosted = ghosted;
						finished = true;
					}
					break;
				}

			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
