using UnityEngine;

/// <summary>
/// The flash text of the game (countdown, "Winner", records): shown for showTime seconds, then the
/// object destroys itself.
/// </summary>
public class runningText : MonoBehaviour {

	public float showTime = 0.5f;

	void Start () {
		Destroy(gameObject, showTime);
	}
}
