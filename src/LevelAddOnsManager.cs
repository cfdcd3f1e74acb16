/*
 * Switches every child object on or off together, storing the unscaled time of creation and of
 * each activation in lastAccess.
 */
using UnityEngine;

public class LevelAddOnsManager : MonoBehaviour {
	public float lastAccess;
	
	Transform[] allChildren;

	public string ime;
	// Use this for initialization
	void Awake () {
		lastAccess = Time.unscaledTime;
		allChildren = GetComponentsInChildren<Transform>(true);
		SetAllInactive();
	}
	
	public void SetAllActive()
	{
		foreach (Transform child in allChildren) {
			child.gameObject.SetActive(true);
		}
		lastAccess = Time.unscaledTime;
	}

	public void SetAllInactive()
	{
		foreach (Transform child in allChildren) {
			// The root object is itself in allChildren; this name check keeps it active, and it
			// also skips any child that shares its name.
			if (gameObject.name != child.name)
			{
				child.gameObject.SetActive(false);
			}
		}
	}
}
