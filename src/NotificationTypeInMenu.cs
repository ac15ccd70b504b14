/// <summary>
/// Eight menu notification kinds; an unset field holds DEFAULT, the zero value.
/// </summary>
public enum NotificationTypeInMenu
{
    DEFAULT,
    ANOTHER_GAME,
    DRIFT_ZONE2,
    BEST_CHOICE,
    MOREGAMES,
    ONLOW_TIMESHIFT,
    QUALIFICATION,
    WEAPON,
}
