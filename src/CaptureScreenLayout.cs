/*
 * Runs the screenshot-sharing panel. Taking a photo hides the layout and asks FacebookController
 * to capture the screen, passing OnFaceBookSharePhotoEnd as the callback and registering this
 * panel on the controller. OnScreenCaptured then shows the texture and opens the keyboard for a
 * caption. While windowEnabled is set, Update copies the keyboard text into message and splits it
 * over two text lines. Sharing sends message to FinishScreenPost, and the end callback restores
 * the layout, shows success or failure, and stores the caption only on success.
 */
using UnityEngine;

public class CaptureScreenLayout : SingletonBehaviour<CaptureScreenLayout>
{
    public GameObject object_to_hide;
    public GameObject success;
    public GameObject failure;
    public GameObject default_info;
    public GameObject window_with_custom_message;
    public TextMesh custom_text_line0;
    public TextMesh custom_text_line1;
    public ButtonWithDelegate share_photo_button;
    public ButtonWithDelegate textAreaButton;
    public ButtonWithDelegate cancel_button;
    public ButtonWithDelegate take_photo_button;
    /// <summary>
    /// The caption is kept in PlayerPrefs, so it outlives the session; the getter reads the stored
    /// value and returns an empty string when nothing has been saved.
    /// </summary>
    string lastScreenCaption { set { _lastScreenCaption = value; PlayerPrefs.SetString("FB_Screenshot_Caption", value); } get { return PlayerPrefs.GetString("FB_Screenshot_Caption", string.Empty); } }
    string _lastScreenCaption = string.Empty;
    string message = string.Empty;
    public Renderer screenshot;

    void Start()
    {
        take_photo_button.OnTouchAction += OnTakePhotoClicked;
        share_photo_button.OnTouchAction += OnFaceBookSharePhotoTouch;
        // Cancel has two handlers: OnEnable puts the panel back to its default view, and
        // CancelPostScreenshot drops the pending post.
        cancel_button.OnTouchAction += OnEnable;
        cancel_button.OnTouchAction += CancelPostScreenshot;
        textAreaButton.OnTouchAction += OpenKeyboard;
    }

    bool sharingScreenshot = false;

    void OnEnable()
    {
        // Width follows the aspect of the ExtraNotification camera and height stays 1, so the
        // window fills the screen's proportions; an aspect of 1.78 gives a scale of (1.78, 1, 0).
        window_with_custom_message.transform.localScale = Vector3.right * ExtraNotification.Instance.GetComponent<Camera>().aspect + Vector3.up;
        default_info.SetActive(true);
        success.SetActive(false);
        failure.SetActive(false);
        window_with_custom_message.SetActive(false);
        object_to_hide.SetActive(true);
    }

    bool windowEnabled = false;

    public void OnFaceBookSharePhotoTouch()
    {
        windowEnabled = false;
        // Blocks a second share while a post is in progress; OnFaceBookSharePhotoEnd clears the
        // flag.
        if (!sharingScreenshot)
        {
            object_to_hide.SetActive(false);
            window_with_custom_message.SetActive(false);
            share_photo_button.gameObject.SetActive(false);
            sharingScreenshot = true;
            FacebookController.Instance.FinishScreenPost(message);
        }
    }

    void CancelPostScreenshot()
    {
        windowEnabled = false;
        FacebookController.Instance.CancelScreenPost();
    }

    public void OnTakePhotoClicked()
    {
        object_to_hide.SetActive(false);
        window_with_custom_message.SetActive(false);
        share_photo_button.gameObject.SetActive(false);
        FacebookController.Instance.captureScreenLayout = this;
        FacebookController.Instance.PostScreenshot(OnFaceBookSharePhotoEnd);
    }

    public void OnScreenCaptured(Texture2D screenshot)
    {
        window_with_custom_message.SetActive(true);
        share_photo_button.gameObject.SetActive(true);
        this.screenshot.material.mainTexture = screenshot;
        windowEnabled = true;
        // Pre-fills the caption with the last one that was shared successfully.
        message = lastScreenCaption;
        OpenKeyboard();
        custom_text_line0.text = string.Empty;
        custom_text_line1.text = string.Empty;
    }

    public void OnFaceBookSharePhotoEnd(bool result)
    {
        // Only a successful post replaces the stored caption, so a failed one leaves the earlier
        // caption in place.
        if (result) lastScreenCaption = message;

        sharingScreenshot = false;
        windowEnabled = false;
        object_to_hide.SetActive(true);
        window_with_custom_message.SetActive(false);
        share_photo_button.gameObject.SetActive(true);
        default_info.SetActive(false);
        success.SetActive(result);
        failure.SetActive(! result);
        AchievementsManager.Selfie.Achieve(false);
        AchievementsManager.Social.Achieve(false);
    }

    TouchScreenKeyboard touchKeyboard;

    void OpenKeyboard()
    {
        touchKeyboard = TouchScreenKeyboard.Open(message);
    }

    void Update()
    {
        if (windowEnabled)
        {
            // The text is taken only once the keyboard is done or cancelled, and a cancel still
            // copies whatever text is in the keyboard.
            if (touchKeyboard != null && (touchKeyboard.done || touchKeyboard.wasCanceled))
            {
                message = touchKeyboard.text;
            }

            // Captions longer than 30 characters wrap onto the second line. A 45-character caption
            // puts 30 on line0 and 15 on line1, while exactly 30 stays on line0.
            if (message.Length > 30)
            {
                custom_text_line0.text = message.Substring(0, 30);
                custom_text_line1.text = message.Substring(30, message.Length - 30);
            } else
            {
                custom_text_line0.text = message;
                custom_text_line1.text = string.Empty;
            }
        }
    }
}
