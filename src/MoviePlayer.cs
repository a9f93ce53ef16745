using UnityEngine;
using UnityEngine.UI;

public class MoviePlayer : MonoBehaviour {
	// Use this for initialization
	void Start () {
		((MovieTexture)GetComponent<RawImage>().texture).Play();
	}
	
	// Update is called once per frame
	void Update () {
		// Returns to the menu when the movie ends or the player presses escape.
		if (Input.GetKey("escape") || ((MovieTexture)GetComponent<RawImage>().texture).isPlaying == false) {
			Application.LoadLevel(0);
		}
	}
}
