using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	/// <summary>
	/// Keeps only the chosen control scheme on: a control that is not needed (trebalinam false)
	/// turns its object off whenever it is enabled.
	/// </summary>
	public class TrebaLiNam : MonoBehaviour {

		public bool trebalinam;

		void OnEnable () {
			if (!trebalinam)
				gameObject.SetActive(false);
		}
	}
}
