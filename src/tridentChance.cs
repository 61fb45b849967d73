using UnityEngine;

/// <summary>
/// Keeps the trident one time in three, only if the heavyHitter achievement is set; otherwise keeps
/// the random item.
/// </summary>
public class tridentChance : MonoBehaviour {

	public GameObject trident;
	public GameObject randomItem;

	// Use this for initialization
	void Start () {
		if(Random.Range(0,3) == 1 && GameObject.Find("Achievements").GetComponent<achievementData>().heavyHitter){
			Destroy(randomItem);
		}else{
			Destroy(trident);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
