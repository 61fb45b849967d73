/*
 * Counts itself as a room enemy and releases spiders in waves, one every 0.25 seconds. Each spider
 * is added to the room's count and given the same roomData.
 */
using UnityEngine;

public class spiderSpawner : MonoBehaviour {
public roomData daddy;
public GameObject deadBody;
public Transform spawnPos;
private health myHealth;
public float nextWave;
public int nextWaveSize;
public int waveFrequency;
private float spawnCooldown;
public GameObject spider;

	// Use this for initialization
	void Start () {
		myHealth=GetComponent<health>();
		daddy.enemies++;
		// Integer Random.Range puts the first wave 0 to 2×waveFrequency−1 seconds away, with 3 or
		// 4 spiders. Later waves come waveFrequency±10 seconds apart with one spider.
		nextWave=waveFrequency+Random.Range(-waveFrequency,waveFrequency);
		nextWaveSize=Random.Range(3,5);
	}
	
	// Update is called once per frame
	void Update () {
		if(myHealth.currentHealth>0)
		{
		nextWave-=Time.deltaTime;
		spawnCooldown-=Time.deltaTime;
		if(nextWave<0&&nextWaveSize>0)
		{
			
			if(spawnCooldown<0)
			{
			//spawn spider
				GameObject blehhOblader=Instantiate(spider,spawnPos.position,Quaternion.identity) as GameObject;
				daddy.enemies++;
				blehhOblader.GetComponent<recluseAi>().daddy=daddy;
				nextWaveSize--;
				spawnCooldown=0.25f;
			}
		}
		else if(nextWave<0)
		{
		nextWave=waveFrequency+Random.Range(-10.0f,10.0f);
		nextWaveSize=1;
		}
		}
		else
		{
		daddy.enemies--;
		Instantiate(deadBody,transform.position,transform.rotation);
		Destroy(gameObject);
		}
	}
}
