/*
 * Drops pickups when its object is destroyed. Start adjusts the odds once from the player's
 * controls flags, the menu mode and the floorGenerator's loop count. OnDestroy then rolls each
 * item type separately, so one death can drop several kinds, plus at most one of ten powerups.
 * Each chance field is a divisor: an item drops when Random.Range(0, chance) returns 0, so 4 means
 * 1 in 4 and a larger number means rarer drops.
 */
using UnityEngine;

public class spawnObjectsOnDeath : MonoBehaviour {
	
	
	public int healthChance;
	public int armorChance;
	public int bombChance;
	public int moneyChance;
	public int ammoChance;
	public int maxHealth;
	public int maxArmor;
	public int maxBombs;
	public int maxMoney;
	public int maxAmmo;
	public GameObject health;
	public GameObject armor;
	public GameObject bomb;
	public GameObject money;
	public GameObject ammo;
	public int powerupChance;
	public GameObject assault;
	public GameObject slowmo;
	public GameObject godmode;
	public GameObject runner;
	public GameObject hotfeet;
	public GameObject heartogold;
	public GameObject battery;
	public GameObject dice;
	public GameObject goldscissors;
	public GameObject wildcard;
	
	public Transform spawnPos;	//normally spawns n stuff dead center
	
	public bool dontSpawnShit;
	

	// Use this for initialization
	void Start () {
		if(!spawnPos) spawnPos = this.transform;	//spawns at object then
		
		if(GameObject.Find("Player").GetComponent<controls>().ironheart){
			healthChance*=1;
			maxHealth/=1;
		}
		if(GameObject.Find("Player").GetComponent<controls>().horseShoe){
			healthChance/=1;
			armorChance/=1;
			bombChance/=1;
			moneyChance/=1;
			ammoChance/=1;
			maxHealth*=1;
			maxArmor*=1;
			maxBombs*=1;
			maxMoney*=1;
			maxAmmo*=1;
		}
		if(GameObject.Find("Player").GetComponent<controls>().shieldLover){
			healthChance*=1;
			armorChance/=1;
			maxHealth/=1;
			maxArmor*=1;
		}
		if(GameObject.Find("Menu").GetComponent<menuScript>().mode == 0){		//GEMINI ZERO: easy mode
			// In mode 0, health and armor odds improve by 3, floored at 1, which is a sure drop.
			// For example, 5 becomes 2 (1 in 2), and 3 becomes 0 and is then raised to 1.
			healthChance-=3;
			if(healthChance <= 0){
				healthChance = 1;
			}
			armorChance-=3;
			if(armorChance <= 0){
				armorChance = 1;
			}
		}
		
		if(GameObject.Find("Player").GetComponent<controls>().bloodydoubloon){
			healthChance/=1;
		}
		if(GameObject.Find("Player").GetComponent<controls>().rabitfoot){
			powerupChance/=1;
		}
		
		if(GameObject.Find("Player").GetComponent<controls>().lefthand){
			maxAmmo = 0;
			// lefthand makes ammo a 1 in 1000 roll.
			ammoChance = 1000;
		}
		if(GameObject.Find("Player").GetComponent<controls>().kamikaze){
			// kamikaze pushes health and armor, and vampire pushes health, to 1 in 5000; vampire's
			// own health drops come from OnDestroy instead.
			maxHealth = 0;
			healthChance = 5000;
			maxArmor = 0;
			armorChance = 5000;
		}
		if(GameObject.Find("Player").GetComponent<controls>().vampire){
			maxHealth = 0;
			healthChance = 5000;
		}		
		if(GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().loop > 0){
			int loops = GameObject.Find("Spawn Room(Clone)").GetComponent<floorGenerator>().loop;
			// Every loop makes all five item drops rarer: loop 2 multiplies by 4, so a chance of 4
			// becomes 16.
			healthChance *= 2 * loops;
			armorChance *= 2 * loops;
			bombChance *= 2 * loops;
			moneyChance *= 2 * loops;
			ammoChance *= 2 * loops;
		}
	}
		
	/// <summary>
	/// Set on quit, because OnDestroy also runs during shutdown and should spawn nothing then.
	/// </summary>
	bool isQuitting=false;
	void OnApplicationQuit () {
		isQuitting = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnDestroy(){
		if(!isQuitting && !dontSpawnShit){
			// Each counted death adds 0.025 to the player's rageyness.
			GameObject.Find("Player").GetComponent<controls>().rageyness+=0.025f;
			
			// Vampire drops a health pickup half a unit behind the player on every kill, or a bomb
			// when kamikaze is also on.
			if(GameObject.Find("Player").GetComponent<controls>().vampire){
				if(!GameObject.Find("Player").GetComponent<controls>().kamikaze){
					Instantiate(health,GameObject.Find("Player").transform.position - GameObject.Find("Player").transform.forward/2,Quaternion.identity);
				}else{
					Instantiate(bomb,GameObject.Find("Player").transform.position - GameObject.Find("Player").transform.forward/2,Quaternion.identity);
				}
			}			
			
			if(Random.Range(0,healthChance) == 0){
				// The amount is 1 to max inclusive because the int Range excludes its upper bound;
				// maxHealth 3 gives 1, 2 or 3. Each copy is offset by -1 or 0 on each axis.
				int amount = Random.Range(1,maxHealth + 1);
				for(int i = 0; i < amount; i++){
					Instantiate(health,spawnPos.position + new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.identity);
				}
			}
			if(Random.Range(0,armorChance) == 0){
				int amount = Random.Range(1,maxArmor + 1);
				for(int i = 0; i < amount; i++){
					Instantiate(armor,spawnPos.position + new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.identity);
				}
			}
			if(Random.Range(0,bombChance) == 0){
				int amount = Random.Range(1,maxBombs + 1);
				for(int i = 0; i < amount; i++){
					Instantiate(bomb,spawnPos.position + new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.identity);
				}
			}
			if(Random.Range(0,moneyChance) == 0){
				int amount = Random.Range(1,maxMoney + 1);
				for(int i = 0; i < amount; i++){
					Instantiate(money,spawnPos.position + new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.identity);
				}
			}
			if(Random.Range(0,ammoChance) == 0){
				int amount = Random.Range(1,maxAmmo + 1);
				for(int i = 0; i < amount; i++){
					Instantiate(ammo,spawnPos.position + new Vector3(Random.Range(-1,1),Random.Range(-1,1),Random.Range(-1,1)),Quaternion.identity);
				}
			}
			if(Random.Range(0,powerupChance) == 0){
				// Ten outcomes, 0 to 9, each equally likely; the order of the cases does not
				// matter.
				switch (Random.Range(0,10)){
					case 0: Instantiate(assault,spawnPos.position,Quaternion.identity); break;
					case 1: Instantiate(slowmo,spawnPos.position,Quaternion.identity); break;
					case 2: Instantiate(hotfeet,spawnPos.position,Quaternion.identity); break;					
					case 3: Instantiate(runner,spawnPos.position,Quaternion.identity); break;					
					case 4: Instantiate(godmode,spawnPos.position,Quaternion.identity); break;
					case 5: Instantiate(heartogold,spawnPos.position,Quaternion.identity); break;
					case 6: Instantiate(battery,spawnPos.position,Quaternion.identity); break;					
					case 7: Instantiate(dice,spawnPos.position,Quaternion.identity); break;
					case 9: Instantiate(wildcard,spawnPos.position,Quaternion.identity); break;
					case 8: Instantiate(goldscissors,spawnPos.position,Quaternion.identity); break;										
				}
			}
		}	
	}
}
