using UnityEngine;

/// <summary>
/// A window that ExtraNotification shows over the menus.
/// </summary>
public class ExtraNotificationWindow : MonoBehaviour
{
}
