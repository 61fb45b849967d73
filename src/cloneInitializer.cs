/*
 * Fans six clones out along the local x axis for one second, then releases them as separate
 * enemies and destroys this spawner. Start first registers each clone with the Scubalien(Clone)
 * object and adds one to that object's room enemy count per clone.
 */
using UnityEngine;

public class cloneInitializer : MonoBehaviour {
	
	public Transform[] clones;

	roomData daddy;
	float timer = 1;
	// Use this for initialization
	void Start () {
		
		GameObject scubalien = GameObject.Find("Scubalien(Clone)");
		
		// Exactly six entries are read, so both arrays must hold at least six.
		for(int i = 0; i < 6;i++){
			scubalien.GetComponent<scubalienAI>().clones[i] = clones[i].gameObject;
			scubalien.GetComponent<scubalienAI>().daddy.enemies++;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(timer > 0){
			timer -= Time.deltaTime;
			
			clones[0].localPosition = Vector3.Lerp(clones[0].localPosition,new Vector3(1.5f,0,0),Time.deltaTime*3);
			clones[1].localPosition = Vector3.Lerp(clones[1].localPosition,new Vector3(3,0,0),Time.deltaTime*3);
			clones[2].localPosition = Vector3.Lerp(clones[2].localPosition,new Vector3(4.5f,0,0),Time.deltaTime*3);
			
			clones[3].localPosition = Vector3.Lerp(clones[3].localPosition,new Vector3(-1.5f,0,0),Time.deltaTime*3);
			clones[4].localPosition = Vector3.Lerp(clones[4].localPosition,new Vector3(-3,0,0),Time.deltaTime*3);
			clones[5].localPosition = Vector3.Lerp(clones[5].localPosition,new Vector3(-4.5f,0,0),Time.deltaTime*3);
		}else{
			for(int i = 0;i < 6; i++){
				clones[i].gameObject.layer = 11;
				clones[i].gameObject.GetComponent<health>().enabled = true;
				// Unparenting first keeps the clones alive when this object is destroyed below.
				clones[i].parent = null;
			}
			
			Destroy(gameObject);
		}
	}
}
