/*
 * Runs a slot machine. gamble sets every reel spinning and picks a random speed. Update spins the
 * reels as the speed runs down and locks each one on a quarter turn, then picks a payout from the
 * three faces. Each payout waits until the slots animation passes 1.5 seconds. It then spawns an
 * item spawner, a burst of coins or spiders tied to the room. The arm is retagged Lever to allow
 * another pull.
 */
using UnityEngine;

public class oneArmedBandit : MonoBehaviour {
	public Transform[] spinners;
	public float speed;
	public int[] side;
	public Transform arm;
	public Transform vomitorium;
	public GameObject coin;
	public GameObject itemSpawner;
	public GameObject spider;
	public roomData daddy;
	
	private Animation anim;
	
	private bool stopped;
	
	private bool payout;
	
	private float armRot;
	
	void Start () {
		anim = animation;
		armRot = 310f;
	}
	
	// Update is called once per frame
	void Update () {
		
		arm.localRotation = Quaternion.Lerp(arm.localRotation,
					 Quaternion.AngleAxis(armRot, Vector3.right), Time.deltaTime * 5f);
		
		// The arm eases toward armRot; once it is near the 310 pull position the target switches
		// to 240, so each pull swings the arm out and back.
		if(Quaternion.Angle(arm.localRotation,
					 Quaternion.AngleAxis(310f, Vector3.right)) < 5f)
			{
				armRot = 240f;
			}
		
		if(speed>0.0f)
		{
			payout = false;
			
			for(int i = 0; i < spinners.Length; i++)
			{
				// Reel i turns at speed minus 100*i, so reel 0 may lock below 250 and reel 2 below
				// 450, meaning higher reels stop first. A reel locks only within 5 degrees of a
				// quarter turn; otherwise it keeps spinning.
				if(speed-(i*100)<250 && side[i] == -1)
				{
					if(Quaternion.Angle(spinners[i].localRotation,
					 Quaternion.AngleAxis(0, Vector3.right)) < 5f)
						{
							side[i] = 0;
						}
						
					else if(Quaternion.Angle(spinners[i].localRotation,
					 Quaternion.AngleAxis(90, Vector3.right)) < 5f)
						{
							side[i] = 90;
						}
				
					else if(Quaternion.Angle(spinners[i].localRotation,
					 Quaternion.AngleAxis(180, Vector3.right)) < 5f)
						{
							side[i] = 180;
						}
				
					else if(Quaternion.Angle(spinners[i].localRotation,
					 Quaternion.AngleAxis(270, Vector3.right)) < 5f)
						{
							side[i] = 270;
						}
				}
				
				if(side[i]==-1)
				spinners[i].localRotation *= Quaternion.AngleAxis((speed-i*100)*Time.deltaTime, Vector3.right);
				else
				spinners[i].localRotation = Quaternion.AngleAxis(side[i], Vector3.right);
			}
			// Speed falls by 250 per second, so a starting speed of 1000 reaches zero after four
			// seconds.
			speed-=(Time.deltaTime*250.0f);
		}
		
		else if(!payout)
		{
				if (side[0] == 0 && side[1] == 0 && side[2] == 0){
					anim.Play();
					
					if(anim["slots"].time > 1.5f)
					{
						anim.Stop();
						Instantiate(itemSpawner, vomitorium.position + new Vector3(0.0f,-1.0f,2.0f), vomitorium.rotation);
						
												
						payout = true;
					}
				}
				
				else if ((side[0] == 180 || side[0] == 270) && (side[1] == 180 || side[1] == 270 || side[1] == 90)
				&& (side[2] == 180 || side[2] == 270)){
					anim.Play();
					
					if(anim["slots"].time > 1.5f)
					{
						for(int i = 0; i < Random.Range(100, 150);i++)
						{
							Instantiate(coin, vomitorium.position , vomitorium.rotation);
							
						}
						
						arm.tag = "Lever";
												
						payout = true;
					}
				}
				
				else if ((side[0] == 90) || (side[2] == 90))
				{
					anim.Play();
					
					if(anim["slots"].time > 1.5f)
					{
						for(int i = 0; i < Random.Range(10, 25);i++)
						{
							GameObject tempSpider = Instantiate(spider, vomitorium.position, vomitorium.rotation) as GameObject;
							tempSpider.rigidbody.velocity = new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), Random.Range(25, 50));
							tempSpider.GetComponent<recluseAi>().daddy = daddy;
						}
						
						arm.tag = "Lever";
												
						payout = true;
					}
				} else
				{
						arm.tag = "Lever";
				}
			}
	}
	
	public void gamble()
	{
		for(int i = 0; i < side.Length; i++)
		{
			side[i] = -1;
		}
		speed = Random.Range(900, 1100);
		armRot = 310f;
		arm.tag = "Untagged";
	}
}
