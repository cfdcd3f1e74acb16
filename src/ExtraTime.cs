/*
 * Pickup that adds timeToAdd through the player's BallUserControl, triggers the timer animation
 * and shows particles when an object tagged Player enters its trigger, then deactivates itself.
 */
using UnityEngine;

public class ExtraTime : MonoBehaviour {
	private UnityStandardAssets.Vehicles.Ball.BallUserControl buc;
	public float timeToAdd;
	private Animator anim;
	private GameObject fw;
	void Start () {

		buc = Manager.instanca.player.GetComponent<UnityStandardAssets.Vehicles.Ball.BallUserControl>();
		anim = buc.stopericaText.GetComponent<Animator> ();
		fw = Manager.instanca.extraTimeParticles;
	}

	
	void OnTriggerEnter(Collider col) {
		if (col.tag == "Player") { // Player
			
			
			Manager.instanca.chimebar.Play();
			// ovde pozovi firework ...
			if(fw != null){
				GameObject newgo = Instantiate(fw);
				newgo.transform.position = Manager.instanca.freeLookCamera.transform.position;
				newgo.transform.parent = Camera.main.transform;
				newgo.SetActive(true);
			}


			anim.SetTrigger("timer");
			buc.ExtraTime (timeToAdd);
			// Manager scores a finish as inicijalnaStoperica minus stopericaizigre, so raising
			// inicijalnaStoperica by the same amount keeps the bonus from lowering the recorded
			// time.
			Manager.instanca.inicijalnaStoperica += timeToAdd;

			this.gameObject.SetActive (false);
		}
	}
}
