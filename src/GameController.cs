/*
 * Runs a first-person pickup game. On start it frees nothing but hides and locks the cursor, saves
 * the win and warning texts set in the scene, and scatters 500 egg copies. Each frame, holding a
 * mouse button casts a ray 15 units ahead: skillet, eggs and spatula are each collected once, and
 * the stove wins only once all three are held. Any other rigidbody that is hit gets launched and
 * shows a timed warning. Two timers count down per frame, one clearing the warning and one loading
 * level 2 after a win.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {
	public Text inventory;
	public Text winText;
	public Text warnText;
	public Transform eggs;
	bool hasSkillet, hasEggs, hasSpatula;
	string winMessage, warnMessage;
	float warnTimer, creditsTimer;

	void Start () {
		Screen.showCursor = false;
		Screen.lockCursor = true;
		hasSkillet = false;
		hasEggs = false;
		hasSpatula = false;

		// The scene's texts are kept and blanked here so they can be shown later by copying them
		// back.
		winMessage = winText.text;
		winText.text = string.Empty;

		warnMessage = warnText.text;
		warnText.text = string.Empty;
		warnTimer = 0;
		creditsTimer = 0;

		if (eggs) {
			for (int i = 0; i < 500; ++i) {
				// X and z are random integers from -50 up to but not including 50, at a fixed
				// height of 6.25.
				GameObject e = (Instantiate(eggs, new Vector3(Random.Range(-50,50),6.25f,Random.Range(-50,50)), Quaternion.identity) as Transform).gameObject;
				e.transform.Rotate(Vector3.up * Random.value * 360);
			}
		}
	}

	void Update () {
		if (Input.GetKey("escape")) {
			Application.LoadLevel(0);
		}

		if (Input.GetMouseButton(0) || Input.GetMouseButton(1)) {
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			RaycastHit hit;

			if (Physics.Raycast(transform.position, fwd, out hit, 15.0f)) {
				string tag = hit.collider.gameObject.tag;
				Rigidbody rb = hit.collider.gameObject.GetComponent<Rigidbody>();

				if (!hasSkillet && tag == "skillet") {
					hasSkillet = true;
					hit.collider.gameObject.SetActive(false);
					addInventoryItem("Skillet");
				}
				else if (!hasEggs && tag == "eggs") {
					hasEggs = true;
					hit.collider.gameObject.SetActive(false);
					addInventoryItem("Eggs");
				}
				else if (!hasSpatula && tag == "spatula") {
					hasSpatula = true;
					hit.collider.gameObject.SetActive(false);
					addInventoryItem("Spatula");
				}
				else if (tag == "stove") {
					if (hasSkillet && hasEggs && hasSpatula) {
						inventory.text = string.Empty;
						winText.text = winMessage;
						creditsTimer = 5;
					}
				}
				else if (rb) {
					if (Input.GetMouseButton(1)) {
						// The right button pulls the object toward the player instead of pushing
						// it away.
						fwd *= -1;
					}

					rb.AddForce(fwd * 250);
					rb.AddForce(Vector3.up * 200);
					rb.useGravity = true;
					rb.constraints = RigidbodyConstraints.None;

					warnText.text = warnMessage;
					warnTimer = 3;

					// Plays the second AudioSource on this object, so at least two must be
					// attached.
					if (!GetComponents<AudioSource>()[1].isPlaying) {
						GetComponents<AudioSource>()[1].Play();
					}
				}
			}
		}

		if (warnText.text.Length > 0 && warnTimer > 0) {
			warnTimer -= Time.deltaTime;
		}

		if (warnTimer <= 0) {
			warnText.text = string.Empty;
		}

		if (creditsTimer > 0) {
			creditsTimer -= Time.deltaTime;

			if (creditsTimer <= 0) {
				Application.LoadLevel(2);
			}
		}
	}

	void addInventoryItem(string item) {
		// The header is written only before the first item.
		if (inventory.text.Length == 0) {
			inventory.text = "Inventory:";
		}
		inventory.text += "\n- " + item;
	}
}
