/*
 * Powerup pickup whose kind is set by which boolean flag is on, while the matching GameObject
 * fields hold prefabs of every kind. At Start, some kinds are swapped for another kind's prefab
 * while an achievement flag is not yet set. When the Player touches it holding no powerup, pickUp
 * hides all of the player's powerup indicators, shows the one for this kind and records its name
 * in controls.currentPowerup. If a held powerup name is passed in, pickUp drops that powerup's
 * prefab here before destroying this pickup.
 */
using UnityEngine;

public class powerupPickeruper : MonoBehaviour {

	public AudioClip deathSound;
	
	/// <summary>
	/// Kind flags; getName returns the first set one in its own order, and pickUp lets the last set
	/// one it tests win.
	/// </summary>
	public bool assault;
	public bool slowmo;
	public bool godmode;
	public bool runner;
	public bool hotfeet;
	public bool battery;
	public bool heartofgold;
	public bool dice;
	public bool goldscissors;
	public bool wildcard;

	/// <summary>
	/// Prefabs of each kind, used to swap this pickup at Start and to drop the player's previous
	/// powerup in pickUp.
	/// </summary>
	public GameObject ASSAULT;
	public GameObject SLOWMO;
	public GameObject GODMODE;
	public GameObject RUNNER;
	public GameObject HOTFEET;
	public GameObject BATTERY;
	public GameObject HEARTOFGOLD;
	public GameObject DICE;
	public GameObject GOLDSCISSORS;
	public GameObject WILDCARD;
	
	private AudioSource source;
	
	// Use this for initialization
	void Start () {
	
		source = GameObject.Find("Audio Source").audio;
	
		// Each swap places the replacement prefab here and destroys this pickup; Destroy takes
		// effect at frame end, so the later checks in this method still run.
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().goodStart && godmode)
		{
			Instantiate(SLOWMO, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().moneybags && goldscissors)
		{
			Instantiate(ASSAULT, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().gottaGoFast && runner)
		{
			Instantiate(DICE, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().tyrus && battery)
		{
			Instantiate(HOTFEET, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().theresMore && wildcard)
		{
			Instantiate(SLOWMO, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if(!GameObject.Find("Achievements").GetComponent<achievementData>().tank && heartofgold)
		{
			Instantiate(ASSAULT, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Only an empty-handed player picks up on touch; passing "NULL" means nothing is dropped.
		if(other.name == "Player" && other.GetComponent<controls>().currentPowerup == "NULL")
		{
			pickUp(other.gameObject, "NULL");
		}
	
	}
	
	/// <summary>
	/// Display name of this pickup's kind, or "NULL" when no flag is set; godmode reports "Ankh".
	/// </summary>
	public string getName()
	{
		if(assault)
		{
			return "Assault";
		}
		if(slowmo)
		{
			return "Slowmo";
		}
		if(runner)
		{
			return "Runner";
		}
		if(hotfeet)
		{
			return "Hotfeet";
		}
		if(godmode)
		{
			return "Ankh";
		}
		if(battery)
		{
			return "Battery";
		}
		if(heartofgold)
		{
			return "Heart of Gold";
		}
		if(dice)
		{
			return "Dice";
		}
		if(goldscissors)
		{
			return "Gold Scissors";
		}
		if(wildcard)
		{
			return "Wildcard";
		}
		return "NULL";
	}
	
	/// <summary>
	/// other must carry controls with every indicator field assigned; currentPowerup is the name of
	/// what the player held, as stored by this method.
	/// </summary>
	public void pickUp(GameObject other, string currentPowerup)
	{
			// Hide all indicators first so only the new kind's one stays visible.
			other.GetComponent<controls>().ASSAULT.gameObject.SetActive(false);
			other.GetComponent<controls>().SLOWMO.gameObject.SetActive(false);
			other.GetComponent<controls>().RUNNER.gameObject.SetActive(false);
			other.GetComponent<controls>().HOTFEET.gameObject.SetActive(false);
			other.GetComponent<controls>().ANKH.gameObject.SetActive(false);
			other.GetComponent<controls>().SUPERCHARGE.gameObject.SetActive(false);
			other.GetComponent<controls>().GOLDHEART.gameObject.SetActive(false);
			other.GetComponent<controls>().DICE.gameObject.SetActive(false);
			other.GetComponent<controls>().GOLDSCISSORS.gameObject.SetActive(false);
			other.GetComponent<controls>().WILDCARD.gameObject.SetActive(false);
		
			if(assault)
			{
				other.GetComponent<controls>().currentPowerup = "Assault";
				other.GetComponent<controls>().ASSAULT.gameObject.SetActive(true);
			}
			if(slowmo)
			{
				other.GetComponent<controls>().currentPowerup = "Slowmo";
				other.GetComponent<controls>().SLOWMO.gameObject.SetActive(true);
			}
			if(runner)
			{
				other.GetComponent<controls>().currentPowerup = "Runner";
				other.GetComponent<controls>().RUNNER.gameObject.SetActive(true);
			}
			if(hotfeet)
			{
				// Stored names are not all display names: hotfeet and godmode store lowercase ids,
				// which the drop checks below match.
				other.GetComponent<controls>().currentPowerup = "hotfeet";
				other.GetComponent<controls>().HOTFEET.gameObject.SetActive(true);
			}
			if(godmode)
			{
				other.GetComponent<controls>().currentPowerup = "godmode";
				other.GetComponent<controls>().ANKH.gameObject.SetActive(true);
			}
			if(battery)
			{
				other.GetComponent<controls>().currentPowerup = "Battery";
				other.GetComponent<controls>().SUPERCHARGE.gameObject.SetActive(true);
			}
			if(heartofgold)
			{
				other.GetComponent<controls>().currentPowerup = "Heart of Gold";
				other.GetComponent<controls>().GOLDHEART.gameObject.SetActive(true);
			}
			if(goldscissors)
			{
				other.GetComponent<controls>().currentPowerup = "Gold Scissors";
				other.GetComponent<controls>().GOLDSCISSORS.gameObject.SetActive(true);
			}
			if(dice)
			{
				other.GetComponent<controls>().currentPowerup = "Dice";
				other.GetComponent<controls>().DICE.gameObject.SetActive(true);
			}
			if(wildcard)
			{
				other.GetComponent<controls>().currentPowerup = "Wildcard";
				other.GetComponent<controls>().WILDCARD.gameObject.SetActive(true);
			}

			
			// Drop the previous powerup: for example, currentPowerup "godmode" spawns the GODMODE
			// prefab at this pickup's spot; "NULL" or any unknown name spawns nothing.
			if(currentPowerup == "Assault")
			{
				Instantiate(ASSAULT, transform.position, transform.rotation);
			}
			if(currentPowerup == "Slowmo")
			{
				Instantiate(SLOWMO, transform.position, transform.rotation);	
			}
			if(currentPowerup == "Runner")
			{
				Instantiate(RUNNER, transform.position, transform.rotation);
			}
			if(currentPowerup == "hotfeet")
			{
				Instantiate(HOTFEET, transform.position, transform.rotation);
			}
			if(currentPowerup == "godmode")
			{
				Instantiate(GODMODE, transform.position, transform.rotation);
			}
			if(currentPowerup == "Battery")
			{
				Instantiate(BATTERY, transform.position, transform.rotation);
			}
			if(currentPowerup == "Heart of Gold")
			{
				Instantiate(HEARTOFGOLD, transform.position, transform.rotation);
			}
			if(currentPowerup == "Gold Scissors")
			{
				Instantiate(GOLDSCISSORS, transform.position, transform.rotation);
			}
			if(currentPowerup == "Dice")
			{
				Instantiate(DICE, transform.position, transform.rotation);
			}
			if(currentPowerup == "Wildcard")
			{
				Instantiate(WILDCARD, transform.position, transform.rotation);
			}
			
			// PlayOneShot on the shared source lets overlapping pickup sounds play together.
			source.PlayOneShot(deathSound);
			
			// The pickup is consumed; any dropped powerup is a new object at the same spot.
			Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	}
}
