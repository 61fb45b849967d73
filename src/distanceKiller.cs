/*
 * Deactivates every direct child while the player is more than 48 units away and reactivates them
 * once the player is back within 48, checking about once a second.
 */
using UnityEngine;

public class distanceKiller : MonoBehaviour {
	
	private Transform player;
	private GameObject[] children;
	
	private float timer;
	private bool activated = true;
	
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player").transform;
		
		// Children are cached here at Start, so children added later are never toggled.
		children = new GameObject[transform.childCount];
		
		for(int i = 0; i < transform.childCount; i++)
		{
			children[i] = transform.GetChild(i).gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!player)
		{
			player = GameObject.Find("Player").transform;
		}
		
		timer -= Time.deltaTime;
		if(timer < 0.0f)
		{
			if(activated)
			{
				if(Vector3.Distance(transform.position, player.position) > 48.0f)
				{
					activated = false;
					
					for(int i = 0; i < children.Length; i ++)
					{
						children[i].SetActive(false);
					}
				}
			}
			else if(!activated && Vector3.Distance(transform.position, player.position) < 48.0f)
			{
				activated = true;
				
					for(int i = 0; i < children.Length; i ++)
					{
						children[i].SetActive(true);
					}
			}
			
			// Each check is followed by a random wait of 0.9 to 1.1 seconds.
			timer = Random.Range(0.9f, 1.1f);
		}
	}
}
