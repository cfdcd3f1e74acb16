using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {

        // Copies only the position, so the follower keeps its own rotation.
        transform.position = Manager.instanca.player.transform.position;

    }
}
