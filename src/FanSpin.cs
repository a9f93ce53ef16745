using UnityEngine;

public class FanSpin : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by frame time keeps the spin at 200 degrees per second whatever the frame rate.
		transform.Rotate(0,200 * Time.deltaTime,0);
	}
}
