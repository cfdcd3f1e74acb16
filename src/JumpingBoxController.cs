/*
 * Makes a box hop: each frame a ray cast 1.5 units down that hits anything adds an upward impulse,
 * whose strength is picked once at start.
 */
using UnityEngine;

public class JumpingBoxController : MonoBehaviour
{
    private float force;
    private Rigidbody rigidBody;
    // Start is called before the first frame update
    void Start()
    {
        rigidBody = GetComponent<Rigidbody> ();
        rigidBody.isKinematic = false;
        force = Random.Range(2.4f, 3.4f);
		
    }

	void Update ()
	{
        if (Physics.Raycast (transform.position, -Vector3.up, 1.5f)) {
			rigidBody.AddForce (Vector3.up* force, ForceMode.Impulse);
		}
	}
}
