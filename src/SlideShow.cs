/*
 * Cycles through SlideShowObjects, showing one at a time and advancing after each interval.
 */
using UnityEngine;

public class SlideShow : MonoBehaviour {

    public GameObject[] SlideShowObjects;
    private float time;
    private int current;

    public float timeStep = 2f;

    void OnEnable()
    {
        // Starts time between -1.5 and 0. Update calls OnEnable after each advance, so every slide
        // lasts between timeStep and timeStep + 1.5 seconds.
        time = -UnityEngine.Random.value * 1.5f;
        for (int i = 0; i < SlideShowObjects.Length; i++)
            SlideShowObjects[i].gameObject.SetActive(i == current);
    }

    void Update()
    {
        time += Time.deltaTime;
        if (time > timeStep)
        {
            time = 0;
            // Wraps after the last slide: with 3 objects the order is 0, 1, 2, 0.
            current = (++current) % SlideShowObjects.Length;
            OnEnable();
        }
    }
}
