/*
 * Tracks health, armor and poison and draws heart and armor icons. Start adds a healthMessenger
 * here and, with labelKids, on every descendant, all targeting this object; for bosses it also
 * adds the starting health to the Boss Health total. Each Update clamps health, moves deficits
 * between health and armor, drains poison, and refreshes the icons. Unless pussy is set, it also
 * deals more than the remaining health to objects outside y -20 to 20.
 */
using UnityEngine;

public class health : MonoBehaviour {
	
	public bool isBoss;
	public bool drawHealth = false;
	public AudioClip[] mySound;
	public bool criticals;
	public bool labelKids = true;
	public float currentHealth;
	public float maxHealth;
	public float armor;
	public float shownDamageMultiplier = 1;
	public GameObject poisonEffect;
	public float poisonLevel;
	public bool pussy;
	public bool limitHealth = true;
	public float pussyTimer;
	public float maxPussyTimer = 0.1f;
	public bool noBombDamage;
	public bool exoskeleton;
	public bool lavaDamage = true;
	
	public Transform fullHealth;
	public Transform emptyHealth;
	public Transform fullArmor;
	GameObject[] fullHearts;
	GameObject[] emptyHearts;
	GameObject[] armors;

	Transform myTransform;

	// Use this for initialization
	void Start () {
		gameObject.AddComponent<healthMessenger>();
		gameObject.GetComponent<healthMessenger>().target = this.gameObject;
		if(labelKids){
		labelChildren(transform);}
		if(drawHealth){
		if(fullHealth){
			// Icons must be children named 1 to childCount, and slot i-1 holds the one named i.
			// drawHealth also needs both heart sets, because Update indexes emptyHearts by the
			// count of fullHearts.
			fullHearts = new GameObject [fullHealth.childCount];
			for( int i = 1; i < fullHearts.Length+1; i++ ) {
				fullHearts[i-1] = fullHealth.FindChild(i.ToString()).gameObject;
			}
		}
		if(emptyHealth){
			emptyHearts = new GameObject [emptyHealth.childCount];
			for( int i = 1; i < emptyHearts.Length+1; i++ ) {
				emptyHearts[i-1] = emptyHealth.FindChild(i.ToString()).gameObject;
			}
		}
		if(fullArmor){
			armors = new GameObject [fullArmor.childCount];
			for( int i = 1; i < armors.Length+1; i++ ) {
				armors[i-1] = fullArmor.FindChild(i.ToString()).gameObject;
			}
		}
		}
		
		if(isBoss){
		GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth+= currentHealth;
		}
		
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(currentHealth>maxHealth && limitHealth){currentHealth=maxHealth;}
		// Negative armor is moved into health, and negative health is moved into armor.
		if(armor<0){currentHealth+=armor;armor=0;}
		if(currentHealth<0){armor+=currentHealth;currentHealth=0;}
		pussyTimer-=Time.deltaTime;
		if(!pussy){
			if(myTransform.position.y<-20 || myTransform.position.y>20){
			GetComponent<healthMessenger>().takeDamage(currentHealth+1,0,false,false);
			}
		}
		
			// Above level 6, poison drains level/20 health per second (level 20 costs 1 per
			// second) and takes the same from the boss total. The level itself falls by 5 per
			// second while it is positive.
			if(poisonLevel>6){
		if(poisonEffect){
		poisonEffect.SetActive(true);}
		currentHealth -= (poisonLevel*Time.deltaTime)/20;
		if(GetComponent<health>().isBoss){GameObject.Find("Boss Health").GetComponent<bossHealth>().currentHealth -= (poisonLevel*Time.deltaTime)/20; 
			if(currentHealth<=0){
				// A boss dying from poison sets the notWorthTheTrouble flag.
				GameObject.Find("Achievements").GetComponent<achievementData>().notWorthTheTrouble = true;
			}}
		}
		
		else{
		if(poisonEffect){
		poisonEffect.SetActive(false);}
		}
		if(poisonLevel>0){
		poisonLevel-=Time.deltaTime*5;
		}
		
		if(drawHealth){
		for(int i = 0; i < fullHearts.Length; i++){
			
				// Shown hearts are health divided by shownDamageMultiplier; slots past maxHealth,
				// divided the same way, are hidden.
				if(i < currentHealth / shownDamageMultiplier){
					fullHearts[i].SetActive(true);
					emptyHearts[i].SetActive(false);
				}
				else{
					if(i < maxHealth / shownDamageMultiplier){
					
					fullHearts[i].SetActive(false);
					emptyHearts[i].SetActive(true);
					
				}
				else{
				fullHearts[i].SetActive(false);
				emptyHearts[i].SetActive(false);
				}}

			}

				if(fullArmor){
					for(int i = 0; i < armors.Length; i++){
					// Armor slot i shows while i is below armor, so armor 2.5 shows slots 0 to 2.
					if(i<armor){
						armors[i].SetActive(true);
					}
					else{armors[i].SetActive(false);}
					
					}
				
			
			
		}}
	}

	/// <summary>
	/// Recursive walk: without criticals, each child takes its parent's tag, which by recursion is
	/// this object's tag.
	/// </summary>
	void labelChildren(Transform parent){
		
		foreach(Transform child in parent){
			if(!criticals){
			child.tag = parent.tag;}
			child.gameObject.AddComponent<healthMessenger>();
			child.GetComponent<healthMessenger>().target = this.gameObject;
			labelChildren(child);
		}
	}
}
