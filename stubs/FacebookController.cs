// Stand-in for the Facebook (social network) controller: no user is signed in, so a screenshot is captured blank and every post fails.
using System;
using UnityEngine;

/// <summary>
/// Screenshot posting: PostScreenshot captures and hands the picture to captureScreenLayout,
/// FinishScreenPost posts it with the caption and answers the pending onEnd, CancelScreenPost
/// drops the post.
/// </summary>
public class FacebookController
{
	static FacebookController instance;

	public static FacebookController Instance
	{
		get
		{
			if (instance == null)
				instance = new FacebookController();
			return instance;
		}
	}

	/// <summary>
	/// Gets the captured picture; set by the screen before PostScreenshot.
	/// </summary>
	public CaptureScreenLayout captureScreenLayout;

	Action<bool> pendingPost;

	/// <summary>
	/// Nothing is drawn here, so the capture is a blank picture.
	/// </summary>
	public void PostScreenshot(Action<bool> onEnd)
	{
		pendingPost = onEnd;
		captureScreenLayout.OnScreenCaptured(new Texture2D(Screen.width, Screen.height));
	}

	/// <summary>
	/// With no signed-in user the post fails: the pending onEnd gets false.
	/// </summary>
	public void FinishScreenPost(string caption)
	{
		Debug.Log("Facebook: no user signed in, screenshot \"" + caption + "\" not posted");
		Action<bool> onEnd = pendingPost;
		pendingPost = null;
		if (onEnd != null)
			onEnd(false);
	}

	public void CancelScreenPost()
	{
		pendingPost = null;
	}
}
