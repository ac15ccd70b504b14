/*
 * Builds a rich-text label of prefix, value, icon quad and suffix. Money labels subscribe to
 * EventDispatcherMainMenu.Update and show Score.cash; other labels show amount. ExecuteInEditMode
 * plus the Update check rebuild the label every frame in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Cash_or_Bullet_Text : MonoBehaviour
{
    public ItemAmountType type;
    public string prefix;
    public string afix;
    public int amount;

    public bool bullet_time;
    public bool print_icon = true;

    string icon = "<quad material=1 size=110 x=0.0 y=0.75 width=0.25 height=0.25 />";

    /// <summary>
    /// UpdateText ignores every event id except this one.
    /// </summary>
    int id = 113;

    TextMesh text { get { return GetComponent<TextMesh>(); } }

    void SetIconString()
    {
        if (!print_icon)
        {
            // With the icon off, the label is just the text with no quad tag.
            icon = string.Empty;
            return; 
        }
        if (bullet_time)
        {
            icon = "<quad material=1 size=110 x=0.75 y=0.75 width=0.25 height=0.25 />";
        } else
        {
            icon = "<quad material=1 size=110 x=0.0 y=0.75 width=0.25 height=0.25 />";
        }
    }

    void Awake ()
    {
        SetIconString();
        if (type == ItemAmountType.money)
        {
            EventDispatcherMainMenu.Update += UpdateText;
        }
        UpdateSelf();
	}

    void OnDestroy()
    {
        EventDispatcherMainMenu.Update -= UpdateText;
    }

    public void UpdateSelf()
    {
        UpdateText(id);
    }

    private void UpdateText(int _id)
    {
        if (_id == id)
        {
            // Bullet-time amounts get an "s" suffix; with prefix "x" and amount 3, the label reads
            // "x 3s " followed by the icon tag and afix.
            var bs = bullet_time ? "s" : string.Empty;

            if (type == ItemAmountType.money)
            {
                text.text = prefix + " " + Score.cash.ToString() + " " + icon + afix;
            }
            else
            {
                text.text = prefix + " " + amount.ToString() + bs + " " + icon + afix;
            }
        }
    }

    void Update()
    {
        if (!Application.isPlaying)
        {
            SetIconString();
            UpdateText(id);
        }
    }
}
