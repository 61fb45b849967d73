using UnityEngine;

/// <summary>
/// Keeps the AudioSource on with a 1-in-soundChance chance.
/// </summary>
public class randomAudio : MonoBehaviour {
	public int soundChance=2;
	
	// Use this for initialization
	void Start () {
	// Integer Range gives 0 to soundChance-1. With soundChance at 1 or less, 1 is never rolled and
	// the sound is always off.
	if(Random.Range(0,soundChance)!=1)
		{
		GetComponent<AudioSource>().enabled=false;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
