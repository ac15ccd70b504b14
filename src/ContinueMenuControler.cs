using UnityEngine;
using System.Collections.Generic;
using Stuff;

/// <summary>
/// Steps through the ObjectOfContinueMenu popups beside it, in hierarchy order, each time its menu
/// is shown. Each popup is asked to TurnOn; one whose condition fails calls Next itself, so the
/// player sees only the popups that apply. After the last one, or on Skip, none is left open.
/// </summary>
public class ContinueMenuControler : MenuObjectListener
{
	List<ObjectOfContinueMenu> objects;
	int current = -1;
	// Indices of the popups that really showed, for Back.
	List<int> shown = new List<int>();

	void Awake()
	{
		GetIdFromCamera();
		EventDispatcherMainMenu.Show += new EventDispatcherMainMenu.EventHandler(Show);
		EventDispatcherMainMenu.Hide += new EventDispatcherMainMenu.EventHandler(Hide);
	}

	/// <summary>
	/// Gathered on first use, so CloseAll works before this object has ever been active.
	/// </summary>
	List<ObjectOfContinueMenu> Objects
	{
		get
		{
			if (objects == null)
				objects = HierarchyUtilities.GetListOfComponentsInChildren<ObjectOfContinueMenu>(transform.parent.gameObject);
			return objects;
		}
	}

	/// <summary>
	/// The menu was shown: start again from the first popup.
	/// </summary>
	public override void OnShow()
	{
		CloseAll();
		Next();
	}

	public void Next()
	{
		HideCurrent();
		if (current < Objects.Count)
			current++;
		if (current < Objects.Count)
		{
			// A popup that declines calls Next again from inside TurnOn, which moves current on.
			int index = current;
			Objects[index].TurnOn();
			if (Objects[index].gameObject.activeSelf)
				shown.Add(index);
		}
	}

	/// <summary>
	/// Shows again the popup seen before the one on screen, as it was, without asking it again.
	/// </summary>
	public void Back()
	{
		int at = shown.Count - 1;
		if (at >= 0 && shown[at] == current)
			at--;
		if (at < 0)
			return;

		HideCurrent();
		current = shown[at];
		shown.RemoveRange(at + 1, shown.Count - at - 1);
		Objects[current].gameObject.SetActive(true);
		SelfEventDisp();
	}

	/// <summary>
	/// Leaves the popups still to come unseen.
	/// </summary>
	public void Skip()
	{
		CloseAll();
	}

	public void CloseAll()
	{
		foreach (ObjectOfContinueMenu obj in Objects)
			obj.gameObject.SetActive(false);
		current = -1;
		shown.Clear();
	}

	void HideCurrent()
	{
		if (current >= 0 && current < Objects.Count)
			Objects[current].gameObject.SetActive(false);
	}
}
