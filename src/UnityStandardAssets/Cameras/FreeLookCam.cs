using UnityEngine;

namespace UnityStandardAssets.Cameras
{
	/// <summary>
	/// The camera rig that follows the player; the main camera is its child. camSpeed sets how fast
	/// it catches up with its target each frame.
	/// </summary>
	public class FreeLookCam : MonoBehaviour {

		public Transform target;
		public float moveSpeed = 6f;

		void camSpeed (int speed) {
			moveSpeed = speed;
		}

		void LateUpdate () {
			if (target != null)
				transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * moveSpeed);
		}
	}
}
