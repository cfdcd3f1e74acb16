using UnityEngine;

/// <summary>
/// Holds the add-ons (pickups and obstacles) of the levels. Each prefab's ime is "PACK_LEVEL"; a
/// level's copy is made under this object the first time it is needed and kept for later runs.
/// </summary>
public class PickupContainerManager : MonoBehaviour {

	public LevelAddOnsManager[] addOns;
	// seconds a loaded copy may stay unused before GC destroys it
	public float unusedTime = 120f;

	public void LoadAddOns(int pack, int level)
	{
		string ime = pack + "_" + level;
		LevelAddOnsManager loaded = null;
		foreach (Transform child in transform) {
			LevelAddOnsManager m = child.GetComponent<LevelAddOnsManager>();
			if (m != null && m.ime == ime)
				loaded = m;
		}
		if (loaded == null) {
			foreach (LevelAddOnsManager prefab in addOns) {
				if (prefab.ime == ime)
					loaded = Instantiate(prefab, transform);
			}
		}
		if (loaded != null)
			loaded.SetAllActive();
	}

	public void UnloadAddOns()
	{
		foreach (LevelAddOnsManager m in GetComponentsInChildren<LevelAddOnsManager>(true))
			m.SetAllInactive();
	}

	public void GC()
	{
		foreach (LevelAddOnsManager m in GetComponentsInChildren<LevelAddOnsManager>(true)) {
			if (Time.unscaledTime - m.lastAccess > unusedTime)
				Destroy(m.gameObject);
		}
	}
}
