/*
 * Pulses the font size of the child Text while that text matches the level selected in Manager,
 * and puts the size Start recorded back once it stops matching.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonTextFlash : MonoBehaviour {

    public Image okImage;

    private int initsize;
    private bool directionUP;
    private float scaler;

    // Use this for initialization
    void Start () {
        initsize = GetComponentInChildren<Text>().fontSize;
        scaler = 0f;
        directionUP = true;
    }
	
	// Update is called once per frame
	void Update () {
		if(GetComponentInChildren<Text>().text.Equals( Manager.instanca.GetLevelSelected()))
        {
            GetComponent<Button>().Select();

            // Size rises at 100 points per second until it reaches initsize + 2, then falls until
            // it reaches 8 and rises again. At 60 fps each frame moves it by about 1.7, and
            // because scaler starts at 0 the first rise begins from 0.
            if (directionUP)
            {
                scaler += Time.deltaTime * 100;
                GetComponentInChildren<Text>().fontSize = (int)scaler;
                if (scaler >= (initsize + 2)) directionUP = false;
            }
            else
            {
                scaler -= Time.deltaTime * 100;
                GetComponentInChildren<Text>().fontSize = (int)scaler;
                if (scaler <= (8)) directionUP = true;
            }

        }
        else
        {
            GetComponentInChildren<Text>().fontSize = initsize;
        }

	}
}
