/*
 * Keeps the player's achievement, item, weapon, boss and hardcore-run flags, plus three counters,
 * saves them to PlayerPrefs, and reports each earned achievement to achievementService while
 * showing one popup at a time. Start loads the stored values with loadCheevos, copies each
 * achievement flag into a private "Got" field, and sends an unlock again for every achievement
 * already held. Each frame, Update first sets meta-achievement flags from the counters and from
 * completed collections. It then looks for the first achievement flag, in a fixed order, that is
 * true while its "Got" copy is false; that one gets a popup, a full save and an unlock call. The
 * flags and counters are public fields, so other components can set them directly and this class
 * picks up the change on the next frame.
 */
using UnityEngine;

/// <summary>
/// Update assumes an object named "GUI Camera" exists whenever it shows a popup, because it looks
/// that object up by name and parents the popup under its transform.
/// </summary>
public class achievementData : MonoBehaviour {

	/// <summary>
	/// Each flag is stored under a PlayerPrefs key spelled exactly like the field, so a rename must
	/// also change the key strings in loadCheevos and saveCheevos. The first 45 flags, goodStart
	/// through paraNUT, are achievements; each has a Tex field, a Got field and a popup branch in
	/// Update. The 93 item flags from blubber to vampire are used here only by the findersKeepers
	/// check, and the 16 weapon flags from crossbow to blackHoleGun only by the oneManArmory check.
	/// </summary>
	public bool goodStart, pacifist, bottomFeeder, untouchable, nightVision,
	sureFooting, unsureFooting, hehHehHeh, moneybags, padded, op, gottaGoFast, tyrus,
	addicted, notWorthTheTrouble, chosenOne, bigManOnCampus, genocidal, childAbuse, 
	progress,	welcomeToNaziHell, naziKiller, victory, theresMore, trueVictory, tank,
	gilead, bouncer, gorton, bowie, dynomite, pickyEater, jackOfAllTrades, seriousPlayer,
	completionist, heavyHitter, frugal, whoYaGonnaCall, whoYaGonnaCallTwice,
	doubleTap, tooEasy, monsterHunter, findersKeepers, oneManArmory, paraNUT,
	blubber, skull, wings, coat, scream, fangs, tentacles, harp, shell, hull, turtleShell, sawfish, knife,
	bubbleGum, kissOfDeath, lightningBolt, powderKeg, spinach, springShoes, wingedFoot, anchor, horseShoe,
	rum, scissors, blowfish, magnet, poisonBombs,
	triggerFinger, flipFlops, megaBullets,
	adderol, shieldLover, greenscurse, lighthouse, starfish, almanac, vitaminc,
	gaangussoul, ironheart, cherrybomb, cannonBall,
	seaLegs, miniMush, sail, fool, piracy, angelwings, canobeans, pieceoeight, led, exoskeleton,
	
	navaltraining, zenfocus, holywater, rabitfoot, teslacoil, superboost, tar, 
	powerofgods, dingy, beard, bloodydoubloon,
	
	rage, armors, bombs, healths, mystery, mysteryChest, chain, tearstone, blastshield, ghost,
	oilcan, davyjones, hook, propeller, doxy, lefthand,
	keg, oar, halo, bottleOpener, flipper, mario, sandShark, chosenOneItem, hanzChainsaws, kamikaze, eyePatch,
	eyeofDubbbz, coinOfate, evilEye, vampire,

	crossbow, sickle, shotgun, m14, rocketlauncher, grenadelauncher, trident, gileadsgun, lazershotty,
	flakCannon, blowfishgun, laserrifle, tenchisword, hanzPistol, cannon, blackHoleGun;

	/// <summary>
	/// These are plain counters, read and written whole rather than as 0/1 flags. Update compares
	/// them with fixed thresholds: gileads with 100 for bigManOnCampus, jims with 1000 for
	/// genocidal, and hardcoreWins with 10 for seriousPlayer.
	/// </summary>
	public int gileads, jims, hardcoreWins;
	
	/// <summary>
	/// jackOfAllTrades is set only when all six of these are true. Each one is stored separately,
	/// so a run that sets only some of them still counts toward the total across sessions.
	/// </summary>
	public bool hardcoreGilead, hardcoreBowie, hardcoreTank, hardcoreBouncer, hardcoreGorton, hardcoreDynomite;

	/// <summary>
	/// monsterHunter is set only when all 18 of these flags are true at once. Like the other flags,
	/// each one is loaded only when its stored value is exactly 1.
	/// </summary>
	public bool skullito, dobbee, iris, battleSnail, necromancer, poseidon, aquarius, hanz, scubalien, omni,
	banshee, battleship, speiga, greebler, adaru,
	
	mommy, daddy, dhalia;
	
	/// <summary>
	/// Each achievement has one texture here. The branch for that achievement in Update passes it
	/// to the popup's material, so a new achievement needs a new field here, a new Got field and a
	/// new branch.
	/// </summary>
	public Texture goodStartTex, pacifistTex, bottomFeederTex, untouchableTex, nightVisionTex,
	sureFootingTex, unsureFootingTex, hehHehHehTex, moneybagsTex, paddedTex, opTex, gottaGoFastTex, tyrusTex,
	addictedTex, notWorthTheTroubleTex, chosenOneTex, bigManOnCampusTex, genocidalTex, childAbuseTex, 
	progressTex,	welcomeToNaziHellTex, naziKillerTex, victoryTex, theresMoreTex, trueVictoryTex, tankTex,
	gileadTex, bouncerTex, gortonTex, bowieTex, dynomiteTex, pickyEaterTex, jackOfAllTradesTex, seriousPlayerTex,
	completionistTex, heavyHitterTex, frugalTex, whoYaGonnaCallTex, whoYaGonnaCallTwiceTex,
	doubleTapTex, tooEasyTex, monsterHunterTex, findersKeepersTex, oneManArmoryTex, paraNUTTex;
	
	/// <summary>
	/// A Got field is true once an achievement has been shown or was already held when Start ran.
	/// The popup branch fires only while the flag is true and its Got copy is false, and nothing
	/// resets Got to false. Each achievement therefore pops up at most once in the lifetime of this
	/// component.
	/// </summary>
	bool goodStartGot, pacifistGot, bottomFeederGot, untouchableGot, nightVisionGot,
	sureFootingGot, unsureFootingGot, hehHehHehGot, moneybagsGot, paddedGot, opGot, gottaGoFastGot, tyrusGot,
	addictedGot, notWorthTheTroubleGot, chosenOneGot, bigManOnCampusGot, genocidalGot, childAbuseGot, 
	progressGot,	welcomeToNaziHellGot, naziKillerGot, victoryGot, theresMoreGot, trueVictoryGot, tankGot,
	gileadGot, bouncerGot, gortonGot, bowieGot, dynomiteGot, pickyEaterGot, jackOfAllTradesGot, seriousPlayerGot,
	completionistGot, heavyHitterGot, frugalGot, whoYaGonnaCallGot, whoYaGonnaCallTwiceGot,
	doubleTapGot, tooEasyGot, monsterHunterGot, findersKeepersGot, oneManArmoryGot, paraNUTGot;

	/// <summary>
	/// Prefab copied once for each newly earned achievement. Instantiate names copies after the
	/// prefab with a "(Clone)" suffix, so the one-at-a-time check in Update matches these copies
	/// only if the prefab is named "Popup".
	/// </summary>
	public GameObject popup;
	
	/// <summary>
	/// Must load saved state before building the Got snapshot, and that snapshot must exist before
	/// the first Update so that achievements from earlier sessions are not shown again.
	/// </summary>
	void Start(){

		// loadCheevos has to run first. If the order were swapped, every Got copy would read the
		// default false, and Update would show a popup for every achievement held from earlier
		// sessions, one after another.
		loadCheevos();
		// This snapshot marks achievements loaded as held as already shown. For example, if
		// "goodStart" is stored as 1, both goodStart and goodStartGot become true, so the
		// goodStart branch in Update never fires and no popup appears for it.
		goodStartGot = goodStart;
		pacifistGot = pacifist; bottomFeederGot = bottomFeeder; untouchableGot = untouchable; nightVisionGot = nightVision;
		sureFootingGot = sureFooting; unsureFootingGot = unsureFooting; hehHehHehGot = hehHehHeh; moneybagsGot = moneybags;
		paddedGot = padded; opGot = op; gottaGoFastGot = gottaGoFast; tyrusGot = tyrus;
		addictedGot = addicted; notWorthTheTroubleGot = notWorthTheTrouble; chosenOneGot = chosenOne;
		bigManOnCampusGot = bigManOnCampus; genocidalGot = genocidal; childAbuseGot = childAbuse; 
		progressGot = progress;	welcomeToNaziHellGot = welcomeToNaziHell; naziKillerGot = naziKiller;
		victoryGot = victory; theresMoreGot = theresMore; trueVictoryGot = trueVictory; tankGot = tank;
		gileadGot = gilead; bouncerGot = bouncer; gortonGot = gorton; bowieGot = bowie; dynomiteGot = dynomite;
		pickyEaterGot = pickyEater; jackOfAllTradesGot = jackOfAllTrades; seriousPlayerGot = seriousPlayer;
		completionistGot = completionist; heavyHitterGot = heavyHitter; frugalGot = frugal; whoYaGonnaCallGot = whoYaGonnaCall; whoYaGonnaCallTwiceGot = whoYaGonnaCallTwice;
		doubleTapGot = doubleTap; tooEasyGot = tooEasy; monsterHunterGot = monsterHunter; findersKeepersGot = findersKeepers; oneManArmoryGot = oneManArmory;
		paraNUTGot = paraNUT; 
		
		// Every held achievement is sent to UnlockAchievement again at each start, not only when
		// it is first earned. The ids must match the ones used in Update's branches, and several
		// differ from the field names: bigManOnCampus sends "toughguy", notWorthTheTrouble
		// "notworth", welcomeToNaziHell "nazihell" and whoYaGonnaCallTwice "redial".
		if(goodStart)
			UnlockAchievement("goodstart");
		if(pacifist)
			UnlockAchievement("pacifist");
		if(bottomFeeder)
			UnlockAchievement("bottomfeeder");
		if(untouchable)
			UnlockAchievement("untouchable");
		if(nightVision)
			UnlockAchievement("nightvision");
		if(sureFooting)
			UnlockAchievement("surefooting");
		if(unsureFooting)
			UnlockAchievement("unsurefooting");
		if(hehHehHeh)
			UnlockAchievement("hehhehheh");
		if(moneybags)
			UnlockAchievement("moneybags");
		if(padded)
			UnlockAchievement("padded");
		if(op)
			UnlockAchievement("op");
		if(gottaGoFast)
			UnlockAchievement("gottagofast");
		if(tyrus)
			UnlockAchievement("tyrus");
		if(addicted)
			UnlockAchievement("addicted");
		// The unlock id here is "notworth", not the field name. The branch for notWorthTheTrouble
		// in Update sends the same id.
		if(notWorthTheTrouble)
			UnlockAchievement("notworth");
		if(chosenOne)
			UnlockAchievement("chosenone");
		// bigManOnCampus is reported as "toughguy". Its flag can also be set by Update from the
		// gileads counter, but this call covers only a flag that was stored as 1.
		if(bigManOnCampus)
			UnlockAchievement("toughguy");
		if(genocidal)
			UnlockAchievement("genocidal");
		if(childAbuse)
			UnlockAchievement("childabuse");
		if(progress)
			UnlockAchievement("progress");
		// welcomeToNaziHell uses the id "nazihell". Keep it in step with the matching branch in
		// Update.
		if(welcomeToNaziHell)
			UnlockAchievement("nazihell");
		if(naziKiller)
			UnlockAchievement("nazikiller");
		if(victory)
			UnlockAchievement("victory");
		if(theresMore)
			UnlockAchievement("theresmore");
		if(trueVictory)
			UnlockAchievement("truevictory");
		if(tank)
			UnlockAchievement("tank");
		if(gilead)
			UnlockAchievement("gilead");
		if(bouncer)
			UnlockAchievement("bouncer");
		if(gorton)
			UnlockAchievement("gorton");
		if(bowie)
			UnlockAchievement("bowie");
		if(dynomite)
			UnlockAchievement("dynomite");
		if(pickyEater)
			UnlockAchievement("pickyeater");
		if(jackOfAllTrades)
			UnlockAchievement("jackofalltrades");
		if(seriousPlayer)
			UnlockAchievement("seriousplayer");
		if(completionist)
			UnlockAchievement("completionist");
		if(heavyHitter)
			UnlockAchievement("heavyhitter");
		if(frugal)
			UnlockAchievement("frugal");
		if(whoYaGonnaCall)
			UnlockAchievement("whoyagonnacall");
		// whoYaGonnaCallTwice is reported as "redial". This is one of the ids that cannot be
		// derived from the field name.
		if(whoYaGonnaCallTwice)
			UnlockAchievement("redial");
		if(doubleTap)
			UnlockAchievement("doubletap");
		if(tooEasy)
			UnlockAchievement("tooeasy");
		if(monsterHunter)
			UnlockAchievement("monsterhunter");
		if(findersKeepers)
			UnlockAchievement("finderskeepers");
		if(oneManArmory)
			UnlockAchievement("onemanarmory");
		// paraNUT is checked last here, matching its position at the end of the popup chain in
		// Update. Its stored value comes from a save made after Update derived it from every other
		// achievement.
		if(paraNUT)
			UnlockAchievement("paranut");

	}
	
	/// <summary>
	/// Runs in two phases. First it derives flags from counters and completed collections; then it
	/// shows the popup for at most one newly earned achievement. Because the derivations run first,
	/// a flag they set can get its popup in the same frame if no popup is already on screen.
	/// </summary>
	void Update(){
		// The flag turns on once, at the threshold, and this code never turns it off again. For
		// example, jims of 999 leaves genocidal false, while 1000 sets it. The new value reaches
		// PlayerPrefs only when a popup branch calls saveCheevos, or when something else calls it.
		if(!genocidal && jims >= 1000)
			genocidal = true;
		
		// Same pattern with a threshold of 100: gileads of 99 does nothing, and 100 or more sets
		// bigManOnCampus. The stored counter is written by every saveCheevos call, whatever its
		// value.
		if(!bigManOnCampus && gileads >= 100)
			bigManOnCampus = true;
		
	
		
		// paraNUT needs all 44 other achievement flags. This check runs before the
		// jackOfAllTrades, seriousPlayer, monsterHunter, findersKeepers and oneManArmory checks
		// below. So if the last missing flag is one of those five, paraNUT becomes true only on
		// the next frame. genocidal and bigManOnCampus are set above, so they count in the same
		// frame.
		if(goodStart && pacifist && bottomFeeder && untouchable && nightVision && sureFooting
			&& unsureFooting && hehHehHeh && moneybags && padded && op && gottaGoFast && tyrus
			&& addicted && notWorthTheTrouble && chosenOne && bigManOnCampus && genocidal && childAbuse 
			&& progress && welcomeToNaziHell && naziKiller && victory && theresMore && trueVictory && tank
			&& gilead && bouncer && gorton && bowie && dynomite && pickyEater && jackOfAllTrades && seriousPlayer
			&& completionist && heavyHitter && frugal && whoYaGonnaCall && whoYaGonnaCallTwice 
			&& doubleTap && tooEasy && monsterHunter && findersKeepers && oneManArmory)
			paraNUT = true;
			
		// All six hardcore flags must be true together. Since they are loaded from PlayerPrefs,
		// they can be earned in separate sessions.
		if(hardcoreGilead && hardcoreBowie && hardcoreTank && hardcoreBouncer && hardcoreGorton && hardcoreDynomite)
			jackOfAllTrades = true;
		// The threshold is inclusive: hardcoreWins of 9 leaves seriousPlayer false, and 10 sets
		// it. The comparison is repeated every frame, but it has no effect once the flag is true.
		if(hardcoreWins >= 10)
			seriousPlayer = true;
			
		// Requires all 18 boss flags declared together above. If any one is missing, monsterHunter
		// stays as it was; this code never clears it.
		if(skullito && dobbee && iris && battleSnail && necromancer && poseidon && aquarius && hanz && scubalien && omni
			&& banshee && battleship && speiga && greebler && adaru && mommy && daddy && dhalia)
			monsterHunter = true;
			
		// Requires every one of the 93 item flags from blubber to vampire. An item flag added to
		// the declarations but left out here would not be needed for findersKeepers.
		if(blubber && skull && wings && coat && scream && fangs && tentacles && harp && shell && hull && turtleShell
		&& sawfish && knife && bubbleGum && kissOfDeath && lightningBolt && powderKeg && spinach && springShoes && wingedFoot 
		&& anchor && horseShoe && rum && scissors && blowfish && magnet && poisonBombs && triggerFinger && flipFlops
		&& megaBullets && adderol && shieldLover && greenscurse && lighthouse && starfish && almanac && vitaminc
		&& gaangussoul && ironheart && cherrybomb && cannonBall && seaLegs && miniMush && sail && fool && piracy
		&& angelwings && canobeans && pieceoeight && led && exoskeleton && navaltraining && zenfocus && holywater
		&& rabitfoot && teslacoil && superboost && tar && powerofgods && dingy && beard && bloodydoubloon
		&& rage && armors && bombs && healths && mystery && mysteryChest && chain && tearstone && blastshield && ghost
		&& oilcan && davyjones && hook && propeller && doxy && lefthand && keg && oar && halo
		&& bottleOpener && flipper && mario && sandShark && chosenOneItem && hanzChainsaws && kamikaze && eyePatch
		&& eyeofDubbbz && coinOfate && evilEye && vampire)
		findersKeepers = true;
		
		// All 16 weapon flags must be true for oneManArmory. Like the other derived flags, it is
		// written to PlayerPrefs only by the next saveCheevos call.
		if(crossbow && sickle && shotgun && m14 && rocketlauncher && grenadelauncher && trident && gileadsgun && lazershotty
		&& flakCannon && blowfishgun && laserrifle && tenchisword && hanzPistol && cannon && blackHoleGun)
		oneManArmory = true;
		
		// While any object named "Popup(Clone)" exists, none of the branches below run. In those
		// frames, no save, no unlock and no Got change happen. Newly true flags simply wait, so
		// achievements earned in quick succession are shown one after another rather than stacked.
		if(GameObject.Find("Popup(Clone)") == null){
			
		// This is an else-if chain, so at most one popup is shown per frame, and earlier
		// achievements take priority. For example, if goodStart and pacifist both become true in
		// the same frame, goodStart's popup appears first. pacifist's branch can fire only on a
		// later frame, once no "Popup(Clone)" object remains.
		if(goodStart && !goodStartGot) {
			// The copy first takes the prefab's own position and rotation. Both are replaced with
			// local values once it is parented below.
			GameObject popped = Instantiate(popup) as GameObject;
				// saveCheevos writes every flag and counter, not only this achievement. A popup is
				// therefore the moment when all progress set since the last save gets stored,
				// including flags derived earlier in this same Update.
				saveCheevos();
			// Setting transform.parent keeps the object's world position and rotation. That is why
			// the local position and rotation are assigned after parenting: assigned before, they
			// would be relative to the world instead of the camera.
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			// The offset is in the GUI Camera's local axes: 1.6 units to the left, 1.3 up and 3
			// forward. This puts the popup in front of that camera, toward its upper left.
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			// Unity applies the right-hand rotation of a product first. So the popup is turned 180
			// degrees about Y and then -90 degrees about X, both relative to the camera.
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			// The achievement's own texture is set on the popup copy's material. Every branch uses
			// the same prefab and differs only in this texture and the unlock id.
			popped.renderer.material.SetTexture(0, goodStartTex);
			// Setting Got keeps this branch from matching again. On the next frames the name check
			// above blocks everything until the popup object is gone; after that, the chain moves
			// on to the next pending achievement.
			goodStartGot = true;
			UnlockAchievement("goodstart");
		}
		
		else if(pacifist && !pacifistGot) {
			// Each branch below repeats the same steps: create the popup, save everything, place
			// the popup under the GUI Camera, set its texture, mark Got, then call
			// UnlockAchievement. Only the flag, texture, Got field and id change.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, pacifistTex);
			pacifistGot = true;
			UnlockAchievement("pacifist");
		}
		
		else if(bottomFeeder && !bottomFeederGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, bottomFeederTex);
			bottomFeederGot = true;
			UnlockAchievement("bottomfeeder");
		}
		
		else if(untouchable && !untouchableGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, untouchableTex);
			untouchableGot = true;
			UnlockAchievement("untouchable");
		}
		
		else if(nightVision && !nightVisionGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, nightVisionTex);
			nightVisionGot = true;
			UnlockAchievement("nightvision");
		}
		
		else if(sureFooting && !sureFootingGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, sureFootingTex);
			sureFootingGot = true;
			UnlockAchievement("surefooting");
		}
		
		else if(unsureFooting && !unsureFootingGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, unsureFootingTex);
			unsureFootingGot = true;
			UnlockAchievement("unsurefooting");
		}
		
		else if(hehHehHeh && !hehHehHehGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, hehHehHehTex);
			hehHehHehGot = true;
			UnlockAchievement("hehhehheh");
		}
		
		else if(moneybags && !moneybagsGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, moneybagsTex);
			moneybagsGot = true;
			UnlockAchievement("moneybags");
		}
		
		else if(padded && !paddedGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, paddedTex);
			paddedGot = true;
			UnlockAchievement("padded");
		}
		
		else if(op && !opGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, opTex);
			opGot = true;
			UnlockAchievement("op");
		}
		
		else if(gottaGoFast && !gottaGoFastGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, gottaGoFastTex);
			gottaGoFastGot = true;
			UnlockAchievement("gottagofast");
		}
		
		else if(tyrus && !tyrusGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, tyrusTex);
			tyrusGot = true;
			UnlockAchievement("tyrus");
		}
		
		else if(addicted && !addictedGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, addictedTex);
			addictedGot = true;
			UnlockAchievement("addicted");
		}
		
		else if(notWorthTheTrouble && !notWorthTheTroubleGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, notWorthTheTroubleTex);
			notWorthTheTroubleGot = true;
			UnlockAchievement("notworth");
		}
		
		else if(chosenOne && !chosenOneGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, chosenOneTex);
			chosenOneGot = true;
			UnlockAchievement("chosenone");
		}
		
		else if(bigManOnCampus && !bigManOnCampusGot) {
			// The id sent here is "toughguy", the same one Start sends for this flag. This flag
			// can become true through the gileads threshold in Update without any other component
			// setting it.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, bigManOnCampusTex);
			bigManOnCampusGot = true;
			UnlockAchievement("toughguy");
		}
		
		else if(genocidal && !genocidalGot) {
			// genocidal can reach this branch in the same frame that the jims threshold sets it,
			// because the derivation runs earlier in Update.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, genocidalTex);
			genocidalGot = true;
			UnlockAchievement("genocidal");
		}
		
		else if(childAbuse && !childAbuseGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, childAbuseTex);
			childAbuseGot = true;
			UnlockAchievement("childabuse");
		}
		
		else if(progress && !progressGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, progressTex);
			progressGot = true;
			UnlockAchievement("progress");
		}
		
		else if(welcomeToNaziHell && !welcomeToNaziHellGot) {
			// The id is "nazihell", not derived from the field name. Start sends the same id when
			// this flag is loaded as held.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, welcomeToNaziHellTex);
			welcomeToNaziHellGot = true;
			UnlockAchievement("nazihell");
		}
		
		else if(naziKiller && !naziKillerGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, naziKillerTex);
			naziKillerGot = true;
			UnlockAchievement("nazikiller");
		}
		
		else if(victory && !victoryGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, victoryTex);
			victoryGot = true;
			UnlockAchievement("victory");
		}
		
		else if(theresMore && !theresMoreGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, theresMoreTex);
			theresMoreGot = true;
			UnlockAchievement("theresmore");
		}
		
		else if(trueVictory && !trueVictoryGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, trueVictoryTex);
			trueVictoryGot = true;
			UnlockAchievement("truevictory");
		}
		
		else if(tank && !tankGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, tankTex);
			tankGot = true;
			UnlockAchievement("tank");
		}
		
		else if(gilead && !gileadGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, gileadTex);
			gileadGot = true;
			UnlockAchievement("gilead");
		}
		
		else if(bouncer && !bouncerGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, bouncerTex);
			bouncerGot = true;
			UnlockAchievement("bouncer");
		}
		
		else if(gorton && !gortonGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, gortonTex);
			gortonGot = true;
			UnlockAchievement("gorton");
		}
		
		else if(bowie && !bowieGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, bowieTex);
			bowieGot = true;
			UnlockAchievement("bowie");
		}
		
		else if(dynomite && !dynomiteGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, dynomiteTex);
			dynomiteGot = true;
			UnlockAchievement("dynomite");
		}
		
		else if(pickyEater && !pickyEaterGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, pickyEaterTex);
			pickyEaterGot = true;
			UnlockAchievement("pickyeater");
		}
		
		else if(jackOfAllTrades && !jackOfAllTradesGot) {
			// jackOfAllTrades is set by Update once all six hardcore flags are true, so its popup
			// follows the last of those flags to be stored or set.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, jackOfAllTradesTex);
			jackOfAllTradesGot = true;
			UnlockAchievement("jackofalltrades");
		}
		
		else if(seriousPlayer && !seriousPlayerGot) {
			// seriousPlayer comes from the hardcoreWins threshold of 10 in Update.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, seriousPlayerTex);
			seriousPlayerGot = true;
			UnlockAchievement("seriousplayer");
		}
		
		else if(completionist && !completionistGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, completionistTex);
			completionistGot = true;
			UnlockAchievement("completionist");
		}
		
		else if(heavyHitter && !heavyHitterGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, heavyHitterTex);
			heavyHitterGot = true;
			UnlockAchievement("heavyhitter");
		}
		
		else if(frugal && !frugalGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, frugalTex);
			frugalGot = true;
			UnlockAchievement("frugal");
		}
		
		else if(whoYaGonnaCall && !whoYaGonnaCallGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, whoYaGonnaCallTex);
			whoYaGonnaCallGot = true;
			UnlockAchievement("whoyagonnacall");
		}
		
		else if(whoYaGonnaCallTwice && !whoYaGonnaCallTwiceGot) {
			// This branch sends "redial", matching the id Start uses for whoYaGonnaCallTwice.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, whoYaGonnaCallTwiceTex);
			whoYaGonnaCallTwiceGot = true;
			UnlockAchievement("redial");
		}
		
		else if(doubleTap && !doubleTapGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, doubleTapTex);
			doubleTapGot = true;
			UnlockAchievement("doubletap");
		}
		
		else if(tooEasy && !tooEasyGot) {
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, tooEasyTex);
			tooEasyGot = true;
			UnlockAchievement("tooeasy");
		}
		
		else if(monsterHunter && !monsterHunterGot) {
			// monsterHunter's popup depends on all 18 boss flags, which are checked earlier in the
			// same Update.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, monsterHunterTex);
			monsterHunterGot = true;
			UnlockAchievement("monsterhunter");
		}
		
		else if(findersKeepers && !findersKeepersGot) {
			// findersKeepers is set earlier in this Update once all 93 item flags are true. Its
			// popup waits behind any earlier achievement in the chain that is still pending.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, findersKeepersTex);
			findersKeepersGot = true;
			UnlockAchievement("finderskeepers");
		}
		
		else if(oneManArmory && !oneManArmoryGot) {
			// oneManArmory becomes true once every weapon flag is held. The save just above stores
			// it together with those weapon flags.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, oneManArmoryTex);
			oneManArmoryGot = true;
			UnlockAchievement("onemanarmory");
		}
		
		else if(paraNUT && !paraNUTGot) {
			// paraNUT sits at the end of the chain, so any other achievement still waiting for its
			// popup is shown before this one. It can only become true after all 44 others are
			// true.
			GameObject popped = Instantiate(popup) as GameObject;
				saveCheevos();
			popped.transform.parent = GameObject.Find("GUI Camera").transform;
			popped.transform.localPosition = new Vector3(-1.6f, 1.3f, 3f);
			popped.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.right) * Quaternion.AngleAxis(180, Vector3.up);
			popped.renderer.material.SetTexture(0, paraNUTTex);
			paraNUTGot = true;
			UnlockAchievement("paranut");
		}
		}
	}
	
	/// <summary>
	/// Reads every stored flag and counter. A flag is switched on only when its key holds exactly
	/// 1. A missing key falls back to the default of 0, and any value other than 1 leaves the field
	/// unchanged. The method never sets a flag to false, so a flag already true on the component
	/// stays true.
	/// </summary>
	void loadCheevos(){
		// The item flags come first, but the order of reads does not matter: none of these reads
		// depends on a field set by another.
		if(PlayerPrefs.GetInt("coinOfate", 0) == 1) coinOfate = true;
		if(PlayerPrefs.GetInt("evilEye", 0) == 1) evilEye = true;
		if(PlayerPrefs.GetInt("vampire", 0) == 1) vampire = true;
		if(PlayerPrefs.GetInt("keg", 0) == 1) keg = true;
		if(PlayerPrefs.GetInt("oar", 0) == 1) oar = true;
		if(PlayerPrefs.GetInt("halo", 0) == 1) halo = true;
		if(PlayerPrefs.GetInt("bottleOpener", 0) == 1) bottleOpener = true;
		if(PlayerPrefs.GetInt("flipper", 0) == 1) flipper = true;
		if(PlayerPrefs.GetInt("mario", 0) == 1) mario = true;
		if(PlayerPrefs.GetInt("sandShark", 0) == 1) sandShark = true;
		if(PlayerPrefs.GetInt("chosenOneItem", 0) == 1) chosenOneItem = true;
		if(PlayerPrefs.GetInt("hanzChainsaws", 0) == 1) hanzChainsaws = true;
		if(PlayerPrefs.GetInt("kamikaze", 0) == 1) kamikaze = true;
		if(PlayerPrefs.GetInt("eyePatch", 0) == 1) eyePatch = true;
		if(PlayerPrefs.GetInt("eyeofDubbbz", 0) == 1) eyeofDubbbz = true;
		if(PlayerPrefs.GetInt("mysteryChest", 0) == 1) mysteryChest = true;
		if(PlayerPrefs.GetInt("chain", 0) == 1) chain = true;
		if(PlayerPrefs.GetInt("tearstone", 0) == 1) tearstone = true;
		if(PlayerPrefs.GetInt("blastshield", 0) == 1) blastshield = true;
		if(PlayerPrefs.GetInt("ghost", 0) == 1) ghost = true;
		if(PlayerPrefs.GetInt("oilcan", 0) == 1) oilcan = true;
		if(PlayerPrefs.GetInt("davyjones", 0) == 1) davyjones = true;
		if(PlayerPrefs.GetInt("hook", 0) == 1) hook = true;
		if(PlayerPrefs.GetInt("propeller", 0) == 1) propeller = true;
		if(PlayerPrefs.GetInt("doxy", 0) == 1) doxy = true;
		if(PlayerPrefs.GetInt("lefthand", 0) == 1) lefthand = true;
		if(PlayerPrefs.GetInt("armors", 0) == 1) armors = true;
		if(PlayerPrefs.GetInt("bombs", 0) == 1) bombs = true;
		if(PlayerPrefs.GetInt("healths", 0) == 1) healths = true;
		if(PlayerPrefs.GetInt("mystery", 0) == 1) mystery = true;
		if(PlayerPrefs.GetInt("holywater", 0) == 1) holywater = true;
		if(PlayerPrefs.GetInt("rabitfoot", 0) == 1) rabitfoot = true;
		if(PlayerPrefs.GetInt("teslacoil", 0) == 1) teslacoil = true;
		if(PlayerPrefs.GetInt("superboost", 0) == 1) superboost = true;
		if(PlayerPrefs.GetInt("tar", 0) == 1) tar = true;
		if(PlayerPrefs.GetInt("powerofgods", 0) == 1) powerofgods = true;
		if(PlayerPrefs.GetInt("dingy", 0) == 1) dingy = true;
		if(PlayerPrefs.GetInt("beard", 0) == 1) beard = true;
		if(PlayerPrefs.GetInt("bloodydoubloon", 0) == 1) bloodydoubloon = true;
		if(PlayerPrefs.GetInt("rage", 0) == 1) rage = true;
		if(PlayerPrefs.GetInt("seaLegs", 0) == 1) seaLegs = true;
		if(PlayerPrefs.GetInt("miniMush", 0) == 1) miniMush = true;
		if(PlayerPrefs.GetInt("sail", 0) == 1) sail = true;
		if(PlayerPrefs.GetInt("fool", 0) == 1) fool = true;
		if(PlayerPrefs.GetInt("piracy", 0) == 1) piracy = true;
		if(PlayerPrefs.GetInt("angelwings", 0) == 1) angelwings = true;
		if(PlayerPrefs.GetInt("canobeans", 0) == 1) canobeans = true;
		if(PlayerPrefs.GetInt("pieceoeight", 0) == 1) pieceoeight = true;
		if(PlayerPrefs.GetInt("led", 0) == 1) led = true;
		if(PlayerPrefs.GetInt("exoskeleton", 0) == 1) exoskeleton = true;
		if(PlayerPrefs.GetInt("navaltraining", 0) == 1) navaltraining = true;
		if(PlayerPrefs.GetInt("zenfocus", 0) == 1) zenfocus = true;
		if(PlayerPrefs.GetInt("triggerFinger", 0) == 1) triggerFinger = true;
		if(PlayerPrefs.GetInt("flipFlops", 0) == 1) flipFlops = true;
		if(PlayerPrefs.GetInt("megaBullets", 0) == 1) megaBullets = true;
		if(PlayerPrefs.GetInt("adderol", 0) == 1) adderol = true;
		if(PlayerPrefs.GetInt("shieldLover", 0) == 1) shieldLover = true;
		if(PlayerPrefs.GetInt("greenscurse", 0) == 1) greenscurse = true;
		if(PlayerPrefs.GetInt("lighthouse", 0) == 1) lighthouse = true;
		if(PlayerPrefs.GetInt("starfish", 0) == 1) starfish = true;
		if(PlayerPrefs.GetInt("almanac", 0) == 1) almanac = true;
		if(PlayerPrefs.GetInt("vitaminc", 0) == 1) vitaminc = true;
		if(PlayerPrefs.GetInt("gaangussoul", 0) == 1) gaangussoul = true;
		if(PlayerPrefs.GetInt("ironheart", 0) == 1) ironheart = true;
		if(PlayerPrefs.GetInt("cherrybomb", 0) == 1) cherrybomb = true;
		if(PlayerPrefs.GetInt("cannonBall", 0) == 1) cannonBall = true;
		if(PlayerPrefs.GetInt("bubbleGum", 0) == 1) bubbleGum = true;
		if(PlayerPrefs.GetInt("kissOfDeath", 0) == 1) kissOfDeath = true;
		if(PlayerPrefs.GetInt("lightningBolt", 0) == 1) lightningBolt = true;
		if(PlayerPrefs.GetInt("powderKeg", 0) == 1) powderKeg = true;
		if(PlayerPrefs.GetInt("spinach", 0) == 1) spinach = true;
		if(PlayerPrefs.GetInt("springShoes", 0) == 1) springShoes = true;
		if(PlayerPrefs.GetInt("wingedFoot", 0) == 1) wingedFoot = true;
		if(PlayerPrefs.GetInt("anchor", 0) == 1) anchor = true;
		if(PlayerPrefs.GetInt("horseShoe", 0) == 1) horseShoe = true;
		if(PlayerPrefs.GetInt("rum", 0) == 1) rum = true;
		if(PlayerPrefs.GetInt("scissors", 0) == 1) scissors = true;
		if(PlayerPrefs.GetInt("blowfish", 0) == 1) blowfish = true;
		if(PlayerPrefs.GetInt("magnet", 0) == 1) magnet = true;
		if(PlayerPrefs.GetInt("poisonBombs", 0) == 1) poisonBombs = true;
		
		// This group holds the item flags declared first; they are loaded here after the others.
		if(PlayerPrefs.GetInt("blubber", 0) == 1) blubber = true;
		if(PlayerPrefs.GetInt("skull", 0) == 1) skull = true;
		if(PlayerPrefs.GetInt("wings", 0) == 1) wings = true;
		if(PlayerPrefs.GetInt("coat", 0) == 1) coat = true;
		if(PlayerPrefs.GetInt("scream", 0) == 1) scream = true;
		if(PlayerPrefs.GetInt("fangs", 0) == 1) fangs = true;
		if(PlayerPrefs.GetInt("tentacles", 0) == 1) tentacles= true;
		if(PlayerPrefs.GetInt("harp", 0) == 1) harp = true;
		if(PlayerPrefs.GetInt("shell", 0) == 1) shell = true;
		if(PlayerPrefs.GetInt("hull", 0) == 1) hull = true;
		if(PlayerPrefs.GetInt("turtleShell", 0) == 1) turtleShell = true;
		if(PlayerPrefs.GetInt("sawfish", 0) == 1) sawfish = true;
		if(PlayerPrefs.GetInt("knife", 0) == 1) knife = true;

		// Weapon flags. oneManArmory in Update needs all 16 of them.
		if(PlayerPrefs.GetInt("crossbow", 0) == 1) crossbow = true;
		if(PlayerPrefs.GetInt("sickle", 0) == 1) sickle = true;
		if(PlayerPrefs.GetInt("shotgun", 0) == 1) shotgun = true;
		if(PlayerPrefs.GetInt("m14", 0) == 1) m14 = true;
		if(PlayerPrefs.GetInt("rocketlauncher", 0) == 1) rocketlauncher = true;
		if(PlayerPrefs.GetInt("grenadelauncher", 0) == 1) grenadelauncher = true;
		if(PlayerPrefs.GetInt("trident", 0) == 1) trident = true;
		if(PlayerPrefs.GetInt("gileadsgun", 0) == 1) gileadsgun = true;
		if(PlayerPrefs.GetInt("lazershotty", 0) == 1) lazershotty = true;

		if(PlayerPrefs.GetInt("flakCannon", 0) == 1) flakCannon = true;
		if(PlayerPrefs.GetInt("blowfishgun", 0) == 1) blowfishgun = true;
		if(PlayerPrefs.GetInt("laserrifle", 0) == 1) laserrifle = true;
		if(PlayerPrefs.GetInt("tenchisword", 0) == 1) tenchisword = true;
		if(PlayerPrefs.GetInt("hanzPistol", 0) == 1) hanzPistol = true;
		if(PlayerPrefs.GetInt("cannon", 0) == 1) cannon = true;
		if(PlayerPrefs.GetInt("blackHoleGun", 0) == 1) blackHoleGun = true;

		// Hardcore flags. jackOfAllTrades needs all six, so stored flags from separate sessions
		// still add up.
		if(PlayerPrefs.GetInt("hardcoreGilead", 0) == 1) hardcoreGilead = true;
		if(PlayerPrefs.GetInt("hardcoreBowie", 0) == 1) hardcoreBowie = true;
		if(PlayerPrefs.GetInt("hardcoreTank", 0) == 1) hardcoreTank = true;
		if(PlayerPrefs.GetInt("hardcoreBouncer", 0) == 1) hardcoreBouncer = true;
		if(PlayerPrefs.GetInt("hardcoreGorton", 0) == 1) hardcoreGorton = true;
		if(PlayerPrefs.GetInt("hardcoreDynomite", 0) == 1) hardcoreDynomite = true;

		// Unlike the flags, the counters are overwritten outright. A missing key yields 0, which
		// replaces any value the component already had, so a count below its threshold stays below
		// it until something raises it again.
		gileads = PlayerPrefs.GetInt("gileads", 0);
		jims = PlayerPrefs.GetInt("jims", 0);
		
		hardcoreWins = PlayerPrefs.GetInt("hardcoreWins", 0);

		// Boss flags, which feed the monsterHunter check in Update.
		if(PlayerPrefs.GetInt("skullito", 0) == 1) skullito = true;
		if(PlayerPrefs.GetInt("dobbee", 0) == 1) dobbee = true;
		if(PlayerPrefs.GetInt("iris", 0) == 1) iris = true;
		if(PlayerPrefs.GetInt("battleSnail", 0) == 1) battleSnail = true;
		if(PlayerPrefs.GetInt("necromancer", 0) == 1) necromancer = true;
		if(PlayerPrefs.GetInt("poseidon", 0) == 1) poseidon = true;
		if(PlayerPrefs.GetInt("aquarius", 0) == 1) aquarius = true;
		if(PlayerPrefs.GetInt("hanz", 0) == 1) hanz = true;
		if(PlayerPrefs.GetInt("scubalien", 0) == 1) scubalien = true;
		if(PlayerPrefs.GetInt("omni", 0) == 1) omni = true;
		if(PlayerPrefs.GetInt("banshee", 0) == 1) banshee = true;
		if(PlayerPrefs.GetInt("battleship", 0) == 1) battleship = true;
		if(PlayerPrefs.GetInt("speiga", 0) == 1) speiga = true;
		if(PlayerPrefs.GetInt("greebler", 0) == 1) greebler = true;
		if(PlayerPrefs.GetInt("adaru", 0) == 1) adaru = true;
		if(PlayerPrefs.GetInt("mommy", 0) == 1) mommy = true;
		if(PlayerPrefs.GetInt("daddy", 0) == 1) daddy = true;
		if(PlayerPrefs.GetInt("dhalia", 0) == 1) dhalia = true;

		// The achievement flags are loaded last. Start copies them into the Got fields right after
		// this method returns.
		if(PlayerPrefs.GetInt("goodStart", 0) == 1) goodStart = true;
		if(PlayerPrefs.GetInt("pacifist", 0) == 1) pacifist = true;
		if(PlayerPrefs.GetInt("bottomFeeder", 0) == 1) bottomFeeder = true;
		if(PlayerPrefs.GetInt("untouchable", 0) == 1) untouchable = true;
		if(PlayerPrefs.GetInt("nightVision", 0) == 1) nightVision = true;
		if(PlayerPrefs.GetInt("sureFooting", 0) == 1) sureFooting = true;
		if(PlayerPrefs.GetInt("unsureFooting", 0) == 1) unsureFooting = true;
		if(PlayerPrefs.GetInt("hehHehHeh", 0) == 1) hehHehHeh = true;
		if(PlayerPrefs.GetInt("moneybags", 0) == 1) moneybags = true;
		if(PlayerPrefs.GetInt("padded", 0) == 1) padded = true;
		if(PlayerPrefs.GetInt("op", 0) == 1) op = true;
		if(PlayerPrefs.GetInt("gottaGoFast", 0) == 1) gottaGoFast = true;
		if(PlayerPrefs.GetInt("tyrus", 0) == 1) tyrus = true;
		if(PlayerPrefs.GetInt("addicted", 0) == 1) addicted = true;
		if(PlayerPrefs.GetInt("notWorthTheTrouble", 0) == 1) notWorthTheTrouble = true;
		if(PlayerPrefs.GetInt("chosenOne", 0) == 1) chosenOne = true;
		if(PlayerPrefs.GetInt("bigManOnCampus", 0) == 1) bigManOnCampus = true;
		if(PlayerPrefs.GetInt("genocidal", 0) == 1) genocidal = true;
		if(PlayerPrefs.GetInt("childAbuse", 0) == 1) childAbuse = true;
		if(PlayerPrefs.GetInt("progress", 0) == 1) progress = true;
		if(PlayerPrefs.GetInt("welcomeToNaziHell", 0) == 1) welcomeToNaziHell = true;
		if(PlayerPrefs.GetInt("naziKiller", 0) == 1) naziKiller = true;
		if(PlayerPrefs.GetInt("victory", 0) == 1) victory = true;
		if(PlayerPrefs.GetInt("theresMore", 0) == 1) theresMore = true;
		if(PlayerPrefs.GetInt("trueVictory", 0) == 1) trueVictory = true;
		if(PlayerPrefs.GetInt("tank", 0) == 1) tank = true;
		if(PlayerPrefs.GetInt("gilead", 0) == 1) gilead = true;
		if(PlayerPrefs.GetInt("bouncer", 0) == 1) bouncer = true;
		if(PlayerPrefs.GetInt("gorton", 0) == 1) gorton = true;
		if(PlayerPrefs.GetInt("bowie", 0) == 1) bowie = true;
		if(PlayerPrefs.GetInt("dynomite", 0) == 1) dynomite = true;
		if(PlayerPrefs.GetInt("pickyEater", 0) == 1) pickyEater = true;
		if(PlayerPrefs.GetInt("jackOfAllTrades", 0) == 1) jackOfAllTrades = true;
		if(PlayerPrefs.GetInt("seriousPlayer", 0) == 1) seriousPlayer = true;
		if(PlayerPrefs.GetInt("completionist", 0) == 1) completionist = true;
		if(PlayerPrefs.GetInt("heavyHitter", 0) == 1) heavyHitter = true;
		if(PlayerPrefs.GetInt("frugal", 0) == 1) frugal = true;
		if(PlayerPrefs.GetInt("whoYaGonnaCall", 0) == 1) whoYaGonnaCall = true;
		if(PlayerPrefs.GetInt("whoYaGonnaCallTwice", 0) == 1) whoYaGonnaCallTwice = true;
		if(PlayerPrefs.GetInt("doubleTap", 0) == 1) doubleTap = true;
		if(PlayerPrefs.GetInt("tooEasy", 0) == 1) tooEasy = true;
		if(PlayerPrefs.GetInt("monsterHunter", 0) == 1) monsterHunter = true;
		if(PlayerPrefs.GetInt("findersKeepers", 0) == 1) findersKeepers = true;
		if(PlayerPrefs.GetInt("oneManArmory", 0) == 1) oneManArmory = true;
		// paraNUT is loaded like any other flag. If it is stored as 1, it is treated as held even
		// when other flags are not, because Update only ever sets it true and never rechecks it
		// against the others.
		if(PlayerPrefs.GetInt("paraNUT", 0) == 1) paraNUT = true;

	}

	/// <summary>
	/// This method is public, so other components can persist progress without waiting for a popup.
	/// Each true flag is written as 1, and false flags are not written at all. Once a key holds 1,
	/// this method never sets it back to 0, so a flag cleared in memory becomes true again on the
	/// next load.
	/// </summary>
	public void saveCheevos(){
		// The key strings must match the ones in loadCheevos exactly, including case. A mismatch
		// would save a value that is never read back.
		if(coinOfate) PlayerPrefs.SetInt("coinOfate", 1);
		if(evilEye) PlayerPrefs.SetInt("evilEye", 1);
		if(vampire) PlayerPrefs.SetInt("vampire", 1);
		if(keg) PlayerPrefs.SetInt("keg", 1);
		if(oar) PlayerPrefs.SetInt("oar", 1);
		if(halo) PlayerPrefs.SetInt("halo", 1);
		if(bottleOpener) PlayerPrefs.SetInt("bottleOpener", 1);
		if(flipper) PlayerPrefs.SetInt("flipper", 1);
		if(mario) PlayerPrefs.SetInt("mario", 1);
		if(sandShark) PlayerPrefs.SetInt("sandShark", 1);
		if(chosenOneItem) PlayerPrefs.SetInt("chosenOneItem", 1);
		if(hanzChainsaws) PlayerPrefs.SetInt("hanzChainsaws", 1);
		if(kamikaze) PlayerPrefs.SetInt("kamikaze", 1);
		if(eyePatch) PlayerPrefs.SetInt("eyePatch", 1);
		if(eyeofDubbbz) PlayerPrefs.SetInt("eyeofDubbbz", 1);
		if(mysteryChest) PlayerPrefs.SetInt("mysteryChest", 1);
		if(chain) PlayerPrefs.SetInt("chain", 1);
		if(tearstone) PlayerPrefs.SetInt("tearstone", 1);
		if(blastshield) PlayerPrefs.SetInt("blastshield", 1);
		if(ghost) PlayerPrefs.SetInt("ghost", 1);
		if(oilcan) PlayerPrefs.SetInt("oilcan", 1);
		if(davyjones) PlayerPrefs.SetInt("davyjones", 1);
		if(hook) PlayerPrefs.SetInt("hook", 1);
		if(propeller) PlayerPrefs.SetInt("propeller", 1);
		if(doxy) PlayerPrefs.SetInt("doxy", 1);
		if(lefthand) PlayerPrefs.SetInt("lefthand", 1);
		if(armors) PlayerPrefs.SetInt("armors", 1);
		if(bombs) PlayerPrefs.SetInt("bombs", 1);
		if(healths) PlayerPrefs.SetInt("healths", 1);
		if(mystery) PlayerPrefs.SetInt("mystery", 1);
		if(holywater) PlayerPrefs.SetInt("holywater", 1);
		if(rabitfoot) PlayerPrefs.SetInt("rabitfoot", 1);
		if(teslacoil) PlayerPrefs.SetInt("teslacoil", 1);
		if(superboost) PlayerPrefs.SetInt("superboost", 1);
		if(tar) PlayerPrefs.SetInt("tar", 1);
		if(powerofgods) PlayerPrefs.SetInt("powerofgods", 1);
		if(dingy) PlayerPrefs.SetInt("dingy", 1);
		if(beard) PlayerPrefs.SetInt("beard", 1);
		if(bloodydoubloon) PlayerPrefs.SetInt("bloodydoubloon", 1);
		if(rage) PlayerPrefs.SetInt("rage", 1);
		if(seaLegs) PlayerPrefs.SetInt("seaLegs", 1);
		if(miniMush) PlayerPrefs.SetInt("miniMush", 1);
		if(sail) PlayerPrefs.SetInt("sail", 1);
		if(fool) PlayerPrefs.SetInt("fool", 1);
		if(piracy) PlayerPrefs.SetInt("piracy", 1);
		if(angelwings) PlayerPrefs.SetInt("angelwings", 1);
		if(canobeans) PlayerPrefs.SetInt("canobeans", 1);
		if(pieceoeight) PlayerPrefs.SetInt("pieceoeight", 1);
		if(led) PlayerPrefs.SetInt("led", 1);
		if(exoskeleton) PlayerPrefs.SetInt("exoskeleton", 1);
		if(navaltraining) PlayerPrefs.SetInt("navaltraining", 1);
		if(zenfocus) PlayerPrefs.SetInt("zenfocus", 1);
		if(triggerFinger) PlayerPrefs.SetInt("triggerFinger", 1);
		if(flipFlops) PlayerPrefs.SetInt("flipFlops", 1);
		if(megaBullets) PlayerPrefs.SetInt("megaBullets", 1);
		if(adderol) PlayerPrefs.SetInt("adderol", 1);
		if(shieldLover) PlayerPrefs.SetInt("shieldLover", 1);
		if(greenscurse) PlayerPrefs.SetInt("greenscurse", 1);
		if(lighthouse) PlayerPrefs.SetInt("lighthouse", 1);
		if(starfish) PlayerPrefs.SetInt("starfish", 1);
		if(almanac) PlayerPrefs.SetInt("almanac", 1);
		if(vitaminc) PlayerPrefs.SetInt("vitaminc", 1);
		if(gaangussoul) PlayerPrefs.SetInt("gaangussoul", 1);
		if(ironheart) PlayerPrefs.SetInt("ironheart", 1);
		if(cherrybomb) PlayerPrefs.SetInt("cherrybomb", 1);
		if(cannonBall) PlayerPrefs.SetInt("cannonBall", 1);
		if(bubbleGum) PlayerPrefs.SetInt("bubbleGum", 1);
		if(kissOfDeath) PlayerPrefs.SetInt("kissOfDeath", 1);
		if(lightningBolt) PlayerPrefs.SetInt("lightningBolt", 1);
		if(powderKeg) PlayerPrefs.SetInt("powderKeg", 1);
		if(spinach) PlayerPrefs.SetInt("spinach", 1);
		if(springShoes) PlayerPrefs.SetInt("springShoes", 1);
		if(wingedFoot) PlayerPrefs.SetInt("wingedFoot", 1);
		if(anchor) PlayerPrefs.SetInt("anchor", 1);
		if(horseShoe) PlayerPrefs.SetInt("horseShoe", 1);
		if(rum) PlayerPrefs.SetInt("rum", 1);
		if(scissors) PlayerPrefs.SetInt("scissors", 1);
		if(blowfish) PlayerPrefs.SetInt("blowfish", 1);
		if(magnet) PlayerPrefs.SetInt("magnet", 1);
		if(poisonBombs) PlayerPrefs.SetInt("poisonBombs", 1);
		
		// Item flags from the first declaration group. The write pattern and key spelling are the
		// same as in loadCheevos.
		if(blubber) PlayerPrefs.SetInt("blubber", 1);
		if(skull) PlayerPrefs.SetInt("skull", 1);
		if(wings) PlayerPrefs.SetInt("wings", 1);
		if(coat) PlayerPrefs.SetInt("coat", 1);
		if(scream) PlayerPrefs.SetInt("scream", 1);
		if(fangs) PlayerPrefs.SetInt("fangs", 1);
		if(tentacles) PlayerPrefs.SetInt("tentacles", 1);
		if(harp) PlayerPrefs.SetInt("harp", 1);
		if(shell) PlayerPrefs.SetInt("shell", 1);
		if(hull) PlayerPrefs.SetInt("hull", 1);
		if(turtleShell) PlayerPrefs.SetInt("turtleShell", 1);
		if(sawfish) PlayerPrefs.SetInt("sawfish", 1);
		if(knife) PlayerPrefs.SetInt("knife", 1);
		
		// Weapon flags, written in the same conditional way. Only true values reach storage.
		if(crossbow) PlayerPrefs.SetInt("crossbow", 1);
		if(sickle) PlayerPrefs.SetInt("sickle", 1);
		if(shotgun) PlayerPrefs.SetInt("shotgun", 1);
		if(m14) PlayerPrefs.SetInt("m14", 1);
		if(rocketlauncher) PlayerPrefs.SetInt("rocketlauncher", 1);
		if(grenadelauncher) PlayerPrefs.SetInt("grenadelauncher", 1);
		if(trident) PlayerPrefs.SetInt("trident", 1);
		if(gileadsgun) PlayerPrefs.SetInt("gileadsgun", 1);
		if(lazershotty) PlayerPrefs.SetInt("lazershotty", 1);
		
		if(flakCannon) PlayerPrefs.SetInt("flakCannon", 1);
		if(blowfishgun) PlayerPrefs.SetInt("blowfishgun", 1);
		if(laserrifle) PlayerPrefs.SetInt("laserrifle", 1);
		if(tenchisword) PlayerPrefs.SetInt("tenchisword", 1);
		if(hanzPistol) PlayerPrefs.SetInt("hanzPistol", 1);
		if(cannon) PlayerPrefs.SetInt("cannon", 1);
		if(blackHoleGun) PlayerPrefs.SetInt("blackHoleGun", 1);

		// Hardcore flags. Writing only true values means a single run can add flags but never
		// remove them.
		if(hardcoreGilead) PlayerPrefs.SetInt("hardcoreGilead", 1);
		if(hardcoreBowie) PlayerPrefs.SetInt("hardcoreBowie", 1);
		if(hardcoreTank) PlayerPrefs.SetInt("hardcoreTank", 1);
		if(hardcoreBouncer) PlayerPrefs.SetInt("hardcoreBouncer", 1);
		if(hardcoreGorton) PlayerPrefs.SetInt("hardcoreGorton", 1);
		if(hardcoreDynomite) PlayerPrefs.SetInt("hardcoreDynomite", 1);

		// Counters are written every time, whatever their value. So if another component lowers
		// gileads or jims, the lower number is what the next load sees. Flags derived from them
		// earlier stay true, because their own keys are never reset.
		PlayerPrefs.SetInt("gileads", gileads);
		PlayerPrefs.SetInt("jims", jims);
		
		// hardcoreWins is stored the same way. Update reads it against the threshold of 10 every
		// frame.
		PlayerPrefs.SetInt("hardcoreWins", hardcoreWins);
			

		// Boss flags for the monsterHunter condition.
		if(skullito) PlayerPrefs.SetInt("skullito", 1);
		if(dobbee) PlayerPrefs.SetInt("dobbee", 1);
		if(iris) PlayerPrefs.SetInt("iris", 1);
		if(battleSnail) PlayerPrefs.SetInt("battleSnail", 1);
		if(necromancer) PlayerPrefs.SetInt("necromancer", 1);
		if(poseidon) PlayerPrefs.SetInt("poseidon", 1);
		if(aquarius) PlayerPrefs.SetInt("aquarius", 1);
		if(hanz) PlayerPrefs.SetInt("hanz", 1);
		if(scubalien) PlayerPrefs.SetInt("scubalien", 1);
		if(omni) PlayerPrefs.SetInt("omni", 1);
		if(banshee) PlayerPrefs.SetInt("banshee", 1);
		if(battleship) PlayerPrefs.SetInt("battleship", 1);
		if(speiga) PlayerPrefs.SetInt("speiga", 1);
		if(greebler) PlayerPrefs.SetInt("greebler", 1);
		if(adaru) PlayerPrefs.SetInt("adaru", 1);
		if(mommy) PlayerPrefs.SetInt("mommy", 1);
		if(daddy) PlayerPrefs.SetInt("daddy", 1);
		if(dhalia) PlayerPrefs.SetInt("dhalia", 1);

		// Achievement flags, including any that Update derived since the last save. For example,
		// genocidal set by jims reaching 1000 is written here as 1.
		if(goodStart) PlayerPrefs.SetInt("goodStart", 1);
		if(pacifist) PlayerPrefs.SetInt("pacifist", 1);
		if(bottomFeeder) PlayerPrefs.SetInt("bottomFeeder", 1);
		if(untouchable) PlayerPrefs.SetInt("untouchable", 1);
		if(nightVision) PlayerPrefs.SetInt("nightVision", 1);
		if(sureFooting) PlayerPrefs.SetInt("sureFooting", 1);
		if(unsureFooting) PlayerPrefs.SetInt("unsureFooting", 1);
		if(hehHehHeh) PlayerPrefs.SetInt("hehHehHeh", 1);
		if(moneybags) PlayerPrefs.SetInt("moneybags", 1);
		if(padded) PlayerPrefs.SetInt("padded", 1);
		if(op) PlayerPrefs.SetInt("op", 1);
		if(gottaGoFast) PlayerPrefs.SetInt("gottaGoFast", 1);
		if(tyrus) PlayerPrefs.SetInt("tyrus", 1);
		if(addicted) PlayerPrefs.SetInt("addicted", 1);
		if(notWorthTheTrouble) PlayerPrefs.SetInt("notWorthTheTrouble", 1);
		if(chosenOne) PlayerPrefs.SetInt("chosenOne", 1);
		if(bigManOnCampus) PlayerPrefs.SetInt("bigManOnCampus", 1);
		if(genocidal) PlayerPrefs.SetInt("genocidal", 1);
		if(childAbuse) PlayerPrefs.SetInt("childAbuse", 1);
		if(progress) PlayerPrefs.SetInt("progress", 1);
		if(welcomeToNaziHell) PlayerPrefs.SetInt("welcomeToNaziHell", 1);
		if(naziKiller) PlayerPrefs.SetInt("naziKiller", 1);
		if(victory) PlayerPrefs.SetInt("victory", 1);
		if(theresMore) PlayerPrefs.SetInt("theresMore", 1);
		if(trueVictory) PlayerPrefs.SetInt("trueVictory", 1);
		if(tank) PlayerPrefs.SetInt("tank", 1);
		if(gilead) PlayerPrefs.SetInt("gilead", 1);
		if(bouncer) PlayerPrefs.SetInt("bouncer", 1);
		if(gorton) PlayerPrefs.SetInt("gorton", 1);
		if(bowie) PlayerPrefs.SetInt("bowie", 1);
		if(dynomite) PlayerPrefs.SetInt("dynomite", 1);
		if(pickyEater) PlayerPrefs.SetInt("pickyEater", 1);
		if(jackOfAllTrades) PlayerPrefs.SetInt("jackOfAllTrades", 1);
		if(seriousPlayer) PlayerPrefs.SetInt("seriousPlayer", 1);
		if(completionist) PlayerPrefs.SetInt("completionist", 1);
		if(heavyHitter) PlayerPrefs.SetInt("heavyHitter", 1);
		if(frugal) PlayerPrefs.SetInt("frugal", 1);
		if(whoYaGonnaCall) PlayerPrefs.SetInt("whoYaGonnaCall", 1);
		if(whoYaGonnaCallTwice) PlayerPrefs.SetInt("whoYaGonnaCallTwice", 1);
		if(doubleTap) PlayerPrefs.SetInt("doubleTap", 1);
		if(tooEasy) PlayerPrefs.SetInt("tooEasy", 1);
		if(monsterHunter) PlayerPrefs.SetInt("monsterHunter", 1);
		if(findersKeepers) PlayerPrefs.SetInt("findersKeepers", 1);
		if(oneManArmory) PlayerPrefs.SetInt("oneManArmory", 1);
		if(paraNUT) PlayerPrefs.SetInt("paraNUT", 1);
		
		
		// Without this call, the SetInt writes above would stay in memory until Unity writes
		// PlayerPrefs on its own, for example when the application quits. Calling it here makes
		// each popup's save reach storage right away.
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Passes the id straight to achievementService.Unlock, with no check and no memory of earlier
	/// calls. Start and Update are the only callers in this class, and they are the only place the
	/// ids are written, so the strings there must be the ones the service expects.
	/// </summary>
	void UnlockAchievement(string cheevo){
		achievementService.Unlock(cheevo);
	}
	
}
