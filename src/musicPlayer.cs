using UnityEngine;

public class musicPlayer : MonoBehaviour {
    public AudioClip[] songs;
    private int lastSong = -1;
	// Use this for initialization
	void Start () {
        // Music ignores the listener volume setting.
        audio.ignoreListenerVolume = true;
	}
	
	// Update is called once per frame
	void Update () {
        if (!audio.isPlaying)
        {
            int songToPlay = Random.Range(0,songs.Length);
            // A repeat pick is skipped and retried next frame, so the same song never plays twice
            // in a row, unless it is the only one.
            if (songToPlay != lastSong || songs.Length == 1)
            {
                audio.clip = songs[songToPlay];
                audio.Play();
                lastSong = songToPlay;
            }
        }
	}
}
