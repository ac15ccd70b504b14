/*
 * Menu object that registers with the dispatcher on Awake. When shown, it can open a notification
 * window, restart a horizontal grow-in and reparent anchored objects under itself. Update eases
 * the scale back to the value captured at Awake and can pulse the texture tiling.
 */
using System;
using UnityEngine;
using Stuff;

public class ShowHideInMenu : MenuObjectListener
{
	public float aspect = 1;
	public bool rescale;
	public float rescaleSpeed = 10;
	
	public bool rescaleTile;
	
	Vector3 scale;
	
	public GameObject[] ObjectsToAnchor;
    public bool showOnAnchor = true;

    public ExtraNotificationWindow windowToShow;

	void Awake()
	{
        GetIdFromCamera();
		EventDispatcherMainMenu.Show += new EventDispatcherMainMenu.EventHandler(Show);
        EventDispatcherMainMenu.Hide += new EventDispatcherMainMenu.EventHandler(Hide);
		scale = transform.localScale;
	}
	
	public override void OnShow()
	{
        if (windowToShow != null)
        {
            ExtraNotification.Instance.ShowSomething(windowToShow);
        }

        if (rescale)//DON'T MOVE
        {
			// Only x shrinks to a thousandth while y and z are kept, so the Lerp in Update widens
			// the object back toward its stored scale.
			transform.localScale = 0.001f*Vector3.right*transform.localScale.x + Vector3.up*transform.localScale.y + Vector3.forward*transform.localScale.z;
		}
        foreach (var go in ObjectsToAnchor)
        {
            TransformUtilities.SetParentAndResetTransform(go, this.gameObject, false);
            if (showOnAnchor)
            {
                go.SetActive(true);
                go.transform.localScale = Vector3.one;
            }
        }
	}
	
	void Update()
	{
		if(rescale)
		{
			transform.localScale = Vector3.Lerp(transform.localScale , scale, rescaleSpeed*Time.deltaTime);
		}
		if(rescaleTile)
		{
			// Tiling follows the aspect-weighted scale, normalised so its larger component is 1.
			// It then pulses between 1 and 1.04 times that value.
			Vector2 v = aspect*transform.localScale.x*Vector2.right + transform.localScale.y*Vector2.up;
			float max = Mathf.Max(v.x,v.y);
			
			if(max != 0)
				v /= max;
			
			v *= 1 + (1+Mathf.Sin(Time.time*3.15f*0.25f))*0.02f;
			renderer.material.SetTextureScale("_MainTex", v);
		}
	}
}
