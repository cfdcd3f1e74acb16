using UnityEngine;
using UnityEngine.UI;

public class LevelPackButtonFlash : MonoBehaviour {

    public Image image;
    public string whatLevelPack;

    private float alpha;
    private float iterator;

    private Color c;

	// Use this for initialization
	void Start () {
        alpha = 1;
        iterator = -0.1f;
    }
	
	// Update is called once per frame
	void Update () {
        if (whatLevelPack.Equals(Manager.instanca.GetLevelPackSelected()))
        {
            // Steps 0.1 per frame, not per second, so the speed follows the frame rate. The value
            // bounces between about 0.2 and 1.
            alpha += iterator;
            if (alpha <= 0.2) iterator = 0.1f;
            if (alpha >= 1) iterator = -0.1f;
        }
        else
        {
            alpha = 0.59f;
        }

        c = image.color;
        // Only the transparency follows this value; the colour keeps the image's own.
        c.a = alpha;
        image.color = c;
    }
}
