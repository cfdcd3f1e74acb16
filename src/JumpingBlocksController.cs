/*
 * Bounces a block vertically between local y 0 and 7 at a fixed speed of 7, clamping position and
 * reversing velocity at each bound every physics step; enabling resets it to its starting height
 * moving up.
 */
using UnityEngine;

public class JumpingBlocksController : MonoBehaviour {
	
	AudioSource sound;

	float force;
	float maxHeight;
	Rigidbody rigidBody;

	float initY;

	bool moze;

	Vector3 temp;
	
	void Awake () {
		initY = transform.localPosition.y;
		
		maxHeight = 7f;

		sound = GetComponent<AudioSource>();

		rigidBody = GetComponent<Rigidbody>();
		force = 7f;
		rigidBody.velocity = new Vector3(0, 1, 0) * force;

		moze = true;
	}

	void OnEnable()
	{
		moze = false;

		temp = transform.localPosition;
		temp.y = initY;
		transform.localPosition = temp;
		
		rigidBody.velocity = new Vector3(0, 1, 0) * force;

		moze = true;
	}

	void FixedUpdate () {
		
		if (moze)
		{
			// The lower bound is 0, not initY, and the sound plays only on this bounce.
			if (transform.localPosition.y <= 0f)
			{
				temp = transform.localPosition;
				temp.y = 0f;
				transform.localPosition = temp;
				rigidBody.velocity = new Vector3(0, 1, 0) * force;
				if (sound != null)
				{
					sound.Play();	
				}
			}

			if (gameObject.transform.localPosition.y > maxHeight)
			{
				temp = transform.localPosition;
				temp.y = maxHeight;
				transform.localPosition = temp;

				rigidBody.velocity = new Vector3(0, -1, 0) * force;
			}
		}
	}
}
