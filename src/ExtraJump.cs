/*
 * Pickup that, when an object tagged Player enters its trigger, plays two Manager sounds, calls
 * ExtraJump on the player's BallUserControl, spawns Manager's extra-jump particle prefab at the
 * free-look camera parented to the main camera, then deactivates itself.
 */
using UnityEngine;

public class ExtraJump : MonoBehaviour {
	private UnityStandardAssets.Vehicles.Ball.BallUserControl buc;
	private GameObject fw;

	void Start () {

		buc = Manager.instanca.player.GetComponent<UnityStandardAssets.Vehicles.Ball.BallUserControl>();
		fw = Manager.instanca.extraJumpParticles;

	}


	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") { // Player

			Manager.instanca.chimebar.Play();

			Manager.instanca.yeah.Play();
			buc.ExtraJump ();
			// ovde pozovi firework ...
			if(fw != null){
				GameObject newgo = Instantiate(fw);
				newgo.transform.position = Manager.instanca.freeLookCamera.transform.position;
				newgo.transform.parent = Camera.main.transform;
				newgo.SetActive(true);
			}
			this.gameObject.SetActive (false);
		}
	}
}
