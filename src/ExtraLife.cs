/*
 * Pickup that grants an extra life through the player's BallUserControl when an object tagged
 * Player enters its trigger, with sounds and a particle burst parented to the main camera, then
 * deactivates itself so it is collected once.
 */
using UnityEngine;

public class ExtraLife : MonoBehaviour {
	private UnityStandardAssets.Vehicles.Ball.BallUserControl buc;
	private GameObject fw;

	void Start () {

		buc = Manager.instanca.player.GetComponent<UnityStandardAssets.Vehicles.Ball.BallUserControl>();
		fw = Manager.instanca.extraLifeParticles;
		
	}

	void OnEnable()
	{
		// Packs 6 and 7 never show this pickup, because it switches itself off each time it is
		// enabled there.
		if(Manager.instanca.levelpackselected == 6 || Manager.instanca.levelpackselected == 7)
			this.gameObject.SetActive(false);
	}
	
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") { // Player
	
			Manager.instanca.chimebar.Play();

			Manager.instanca.woohoo.Play();
			buc.ExtraLife ();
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
