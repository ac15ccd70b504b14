/*
 * Base class for menu objects. An object activates when the dispatcher shows its id, or its
 * superId when that is above 100, and deactivates when its own id is hidden. SelfEventDisp
 * broadcasts those ids, and a flag makes this object ignore its own broadcast.
 */
using UnityEngine;
using Stuff;

public class MenuObjectListener : MonoBehaviour
{
	public bool onlyHide;
	public int id;
	public int superId;
    
    protected void GetIdFromCamera()
    {
        // Copies the id of a CameraMenuParametrs found among this object's parents, which ties the
        // object to that menu.
        id = HierarchyUtilities.Get_From_Parents<CameraMenuParametrs>(gameObject).id;
    }
	
	public virtual void OnShow()
	{
	}
	
	volatile bool selfEventDisp;
	
	protected void Show(int _id)
	{
		if(selfEventDisp || onlyHide)
			return;
		if(superId > 100 && _id == superId)
		{
			gameObject.SetActive(true);
			OnShow();
		}
		if(_id == id)
		{
			gameObject.SetActive(true);
			OnShow();
		}
	}
	
	protected void Hide(int _id)
	{
		if(selfEventDisp)
			return;
		if(id == _id)
		{
			gameObject.SetActive(false);
		}
	}
	
	public void ShowSelf()
	{
		Show(id);
	}

	public void HideSelf()
	{
		Hide(id);
	}
	
	public void SelfEventDisp()
	{
		selfEventDisp = true;
		if(superId > 100)
			EventDispatcherMainMenu.Instance.OnShow(superId);
		EventDispatcherMainMenu.Instance.OnShow(id);
		selfEventDisp = false;
	}
}
