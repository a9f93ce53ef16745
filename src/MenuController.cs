/*
 * Handles the menu buttons: it shows and frees the cursor, loads level 1, 3 or 4 for the chosen
 * mode, and quits on the exit button or on escape.
 */
using UnityEngine;

	public class MenuController : MonoBehaviour {

		// Use this for initialization
		void Start () {
		Screen.showCursor = true;
		Screen.lockCursor = false;
		}

		public void StartLevel(){
			Application.LoadLevel (1);

		}
	
	public void StartLevelHard(){
		Application.LoadLevel (3);
		
	}
	public void StartLevelEggs(){
		Application.LoadLevel(4);
		
	}
		public void ExitGame(){
			Application.Quit ();
		}
		// Update is called once per frame
		public void Update () {
		if(Input.GetKeyDown("escape")) 
			Application.Quit();
		}
	}
