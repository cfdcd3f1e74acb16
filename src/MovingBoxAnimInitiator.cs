using UnityEngine;

public class MovingBoxAnimInitiator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Each box animates at a random speed from 0.3 to 1.5, so copies drift out of step.
		GetComponent<Animator>().speed = Random.Range(0.3f,1.5f);
	
	}
}
