/*
 * Scales the bar's transform on x toward currentHealth/maxHealth each frame, and hides the bar and
 * frame renderers once health reaches zero.
 */
using UnityEngine;

public class bossHealth : MonoBehaviour {
public float currentHealth;
public float maxHealth;

public Transform myTransform;

public GameObject bar;
public GameObject frame;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(currentHealth>maxHealth)
		{
			// Raising the maximum caps the fraction at 1, so healing past full never stretches the
			// bar.
			maxHealth=currentHealth;
		}
		if(currentHealth<=0)
		{
		maxHealth=0;
		currentHealth=0;
		bar.renderer.enabled=false;
		frame.renderer.enabled=false;
		}
		else
		{bar.renderer.enabled=true;
		frame.renderer.enabled=true;
		myTransform.localScale=Vector3.Lerp(myTransform.localScale,new Vector3(currentHealth/maxHealth,1,1),Time.deltaTime*25.0f);
		}
	}
}
