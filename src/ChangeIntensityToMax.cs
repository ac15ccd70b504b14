/*
 * Sets the material colour once at start, using _TintColor when tint is set and _Color otherwise.
 */
using UnityEngine;

public class ChangeIntensityToMax : MonoBehaviour {
    public Color color;
	public bool tint;
    public bool colorChange;
    public float blackness;
    public float alpha = 1f;

	// Use this for initialization
	void Start () {
		string what = "_Color";
		if (tint) {
			what = "_TintColor";	
		}
        if (!colorChange)
        {
		    // Greyscale from blackness: a blackness of 0.25 gives (0.75, 0.75, 0.75, alpha).
		    renderer.material.SetColor(what, new Color(1f - blackness, 1f - blackness, 1f - blackness, alpha));
        }
        else
        {
		    renderer.material.SetColor(what, color);
        }
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
