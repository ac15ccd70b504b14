using UnityEngine;

/// <summary>
/// Shows one ExtraNotificationWindow at a time over the menus, seen through the Camera on this
/// GameObject.
/// </summary>
public class ExtraNotification : SingletonBehaviour<ExtraNotification>
{
	/// <summary>
	/// The window of the current sale offer.
	/// </summary>
	public ExtraNotificationWindow offer;

	/// <summary>
	/// True while no window is shown.
	/// </summary>
	public bool hide = true;

	ExtraNotificationWindow current;

	/// <summary>
	/// Replaces the window shown, if any, with window.
	/// </summary>
	public void ShowSomething(ExtraNotificationWindow window)
	{
		if (current != null)
			current.gameObject.SetActive(false);

		current = window;
		current.gameObject.SetActive(true);
		hide = false;
	}

	public void ShowOffer()
	{
		ShowSomething(offer);
	}

	public void Hide()
	{
		if (current != null)
			current.gameObject.SetActive(false);

		current = null;
		hide = true;
	}
}
