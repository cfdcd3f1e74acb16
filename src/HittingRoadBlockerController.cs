/*
 * Drives a body back and forth along its local x axis between its starting x and a far point,
 * clamping position and flipping rigidbody velocity at each end in FixedUpdate; reverse makes the
 * far point lie on the negative side.
 */
using UnityEngine;

public class HittingRoadBlockerController : MonoBehaviour {
	
	public bool reverse;
	
	private float initX;
	private Rigidbody rigidBody;
	public float force;
	public float maxMove;

	private AudioSource sound;
	bool moze;

	float movingPoints;
	Vector3 temp;

	// Use this for initialization
	void Awake () {
		
		initX = transform.localPosition.x;

		rigidBody = GetComponent<Rigidbody>();
		rigidBody.velocity = new Vector3(reverse ? -1 : 1, 0, 0) * force;

		sound = GetComponent<AudioSource>();

		// The span depends on world height: sine runs from -1 to 1, so the span lies between
		// maxMove-1 and maxMove+3; for example, maxMove 4 at y 0 gives 5.
		movingPoints = maxMove + Mathf.Sin(transform.position.y) * 2 + 1;
		moze = true;
	}

	void OnEnable()
	{
		moze = false;

		// Reenabling snaps the body back to initX and restarts the outward push, so each cycle
		// begins from the start.
		temp = transform.localPosition;
		temp.x = initX;
		transform.localPosition = temp;

		rigidBody.velocity = new Vector3(reverse ? -1 : 1, 0, 0) * force;

		moze = true;
	}

	void FixedUpdate () {

		if (moze)
		{
			if(reverse)
			{
				if (transform.localPosition.x < initX - movingPoints)
				{
					temp = transform.localPosition;
					temp.x = initX - movingPoints;
					transform.localPosition = temp;
					rigidBody.velocity = new Vector3(1, 0, 0) * force;
				}
				
				// Passing initX ends the return leg; the sound plays only at this end, never at
				// the far bound.
				if (gameObject.transform.localPosition.x > initX)
				{
					temp = transform.localPosition;
					temp.x = initX;
					transform.localPosition = temp; 

					rigidBody.velocity = new Vector3(-1, 0, 0) * force;
					if (sound != null)
					{
						sound.Play();	
					}
				}
			}
			else
			{
				if(transform.localPosition.x < initX)
				{
					temp = transform.localPosition;
					temp.x = initX;
					transform.localPosition = temp; 

					rigidBody.velocity = new Vector3(1, 0, 0) * force;
					if (sound != null)
					{
						sound.Play();	
					}
				}

				if (gameObject.transform.localPosition.x > initX + movingPoints)
				{
					temp = transform.localPosition;
					temp.x = initX + movingPoints;
					transform.localPosition =temp; 

					rigidBody.velocity = new Vector3(-1, 0, 0) * force;
				}
			}	
		}		
	}
}
