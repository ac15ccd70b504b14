/*
 * Swap starts a frame-by-frame change of a TextMesh's text to a target string, one character per
 * frame. Awake registers with the dispatcher and hides the object at once.
 */
using UnityEngine;

public class TextSwap : MenuObjectListener
{
	public TextMesh textMesh;
    public string target;
	
	public int progress;
	
	public bool finished = true;
	char[] current;
    
    void Awake()
	{
        GetIdFromCamera();
		EventDispatcherMainMenu.Show += new EventDispatcherMainMenu.EventHandler(Show);
        EventDispatcherMainMenu.Hide += new EventDispatcherMainMenu.EventHandler(Hide);
		
		Hide(id);
		
		textMesh = GetComponent<TextMesh>();
	}
    
    public void Swap(string _target)
    {
        target = _target;
        finished = false;
        
		progress = 0;
    }
	
	// Use this for initialization
	void Start()
	{
	}
	
	public override void OnShow()
	{
	}

	int hole;
    
    void Iter()
    {
        // Overwrites the character at progress; the padding done on the first frame keeps progress
        // inside both strings.
        current[progress] = target[progress];
        textMesh.text = new string(current);
        
        progress++;
        if(progress == target.Length)
        {
            finished = true;
        }
    }
	
	void Update()
	{
        if(!finished)
        {
            // On the first frame the shorter string is padded with spaces until both are the same
            // length. Example: with text "AB" and target "WXYZ", hole is 2, so the text becomes
            // "AB  " and is then overwritten from left to right.
            if (progress == 0)
            {
                hole = target.Length - textMesh.text.Length;
                while(hole < 0)
                {
                    target = target.Insert(target.Length, " ");
                    
                    hole++;
                }
                
                while(hole > 0)
                {
                    textMesh.text = textMesh.text.Insert(textMesh.text.Length, " ");
                    hole--;
                }
                
                current = textMesh.text.ToCharArray();
            }
            Iter();
        }
	}
}
