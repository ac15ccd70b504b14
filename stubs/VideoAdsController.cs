// Stand-in for the video ad networks (VideoAdsController): there is no ad network here, so no video is ever available.
/// <summary>
/// The game asks it whether a rewarded video could be shown.
/// </summary>
public static class VideoAdsController
{
	public static bool IsAnyVideoAvailable = false;
}
