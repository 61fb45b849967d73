using UnityEngine;

public class playVideo : MonoBehaviour
{

	public MovieTexture movie;
	// Use this for initialization
	public GameObject loading;
	void Start ()
	{
		renderer.material.mainTexture = movie;
		movie.Play ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Ends on playback finish or any key, leaving the loading object at this pose.
		if (!movie.isPlaying || Input.anyKeyDown) {
			Instantiate (loading, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}
}
