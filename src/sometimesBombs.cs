/*
 * On spawn, rolls two independent drops at its position. A 1 in 250 roll gives a free blast shield
 * with a light parented to it, but only if the player lacks one and none is present. A 1 in 25
 * roll gives bombs.
 */
using UnityEngine;

public class sometimesBombs : MonoBehaviour {
	
	public GameObject blastShield;
	public GameObject bomb;
	public GameObject light;
	
	// Use this for initialization
	void Start () {
		if(Random.Range(0,250) == 1){
			if(!GameObject.Find("Player").GetComponent<controls>().blastshield){
				if(!GameObject.Find("blastshieldPrefab(Clone)")){
					GameObject bshield = (Instantiate(blastShield,transform.position,transform.rotation) as GameObject);
					bshield.GetComponent<itemPickup>().free = true;
					GameObject bshield_light = (Instantiate(light,transform.position,transform.rotation) as GameObject);
					bshield_light.transform.parent = bshield.transform;
				}
			}			
		}
		if(Random.Range(0,25) == 1){
			// The int Range excludes its upper bound, so this gives 1 to 3 bombs.
			int amount = Random.Range(1,3 + 1);
			for(int i = 0; i < amount; i++){
				Instantiate(bomb,transform.position,transform.rotation);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
