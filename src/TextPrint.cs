/*
 * Typewriter effect on a TextMesh. Awake captures the mesh's text as the string to print and
 * builds a child TextMesh with the same font, colour, material and layout. Each step appends the
 * next character; the main mesh also shows two trailing filler characters, while the child shows
 * only the printed part. Printing waits until any previous TextPrint has finished.
 */
using UnityEngine;
using Stuff;

public class TextPrint : MenuObjectListener
{
	public float speed = 4;
	
	public float timeDelay = 1.0f;
	public string StartText;
	string text;
	TextMesh TextObject;
	
	TextMesh SecondTextObject;
	
	public TextPrint previous;
	
	public int progress;
	public int progressSmall;
	public int textLength;
	
	public float time;
	
	public bool finished;
	
	protected bool waitForReset;
	
	void Awake()
	{
        GetIdFromCamera();
		EventDispatcherMainMenu.Show += new EventDispatcherMainMenu.EventHandler(Show);
        EventDispatcherMainMenu.Hide += new EventDispatcherMainMenu.EventHandler(Hide);

		TextObject = GetComponent<TextMesh>();
		StartText = TextObject.text;
		
		textLength = StartText.Length;
		
		GameObject go = new GameObject();
		go.AddComponent<TextMesh>();
		SecondTextObject = go.GetComponent<TextMesh>();
		SecondTextObject.transform.parent = transform;
		
        TransformUtilities.SetParentAndResetTransform(SecondTextObject.gameObject, gameObject, true);
		SecondTextObject.gameObject.layer = 18;

		SecondTextObject.font = TextObject.font;
		SecondTextObject.color = TextObject.color;
		SecondTextObject.fontSize = TextObject.fontSize;
		
		SecondTextObject.renderer.material = TextObject.renderer.material;
		SecondTextObject.anchor = TextObject.anchor;
		SecondTextObject.alignment = TextObject.alignment;
	}
	
	void Start()
	{
		text = string.Empty;
		progress = 0;
		
		TextObject.text = text;
		SecondTextObject.text = text;
	}
	
	public void SetText(string s)
	{
		StartText = s;
		textLength = s.Length;
		
		text = string.Empty;
		progress = 0;
		if(TextObject)
			TextObject.text = text;
		if(SecondTextObject)
			SecondTextObject.text = text;
	}
	
	public virtual void Reset()
	{
		text = string.Empty;
		progress = 0;
		
		TextObject.text = text;
		SecondTextObject.text = text;		
	}
	
	public override void OnShow()
	{
		Reset();
	}
		
		string randomCharSet = "DRIFT";
		
		int loop;
	
	void Iter()
	{
		// loop advances before each step and again between the two fillers. With five filler
		// characters, it goes 1,2 then 3,4 then 0,1.
		loop = ++loop % randomCharSet.Length;
		
		// Every character except the last gets the two fillers. The last is appended alone, so the
		// final text equals StartText.
		if(progress < textLength-1)
		{
			text = text.Insert(text.Length, string.Empty + StartText[progress]);
			text = text.Insert(text.Length, string.Empty + randomCharSet[loop]);
			loop = ++loop % randomCharSet.Length;
			text = text.Insert(text.Length, string.Empty + randomCharSet[loop]);
			TextObject.text = text;
			text = text.Remove(text.Length-1);
			text = text.Remove(text.Length-1);
			SecondTextObject.text = text;
			
			progress++;
		}
		else
		{
			text = text.Insert(text.Length, string.Empty + StartText[progress]);
			TextObject.text = text;
			SecondTextObject.text = text;
			progress++;          
		}
	}
	
		
	void UpdateIter()
	{
		while(time > 0)
		{
			if(previous && !previous.finished)
				return;
			if(progress < textLength)
			{
                    Iter();
			}
            else
            if(progress == textLength)
            {
                TextObject.text = text;
                
                	progress++;
				finished = true;
			}
			// Each pass spends 0.16/speed of the gathered time, which is 0.04 at the default speed
			// of 4.
			time -= 0.04f/(speed/4);
		}
	}
	
	void Update()
	{
		// While timeDelay is above 1, it counts down and the text shows only an underscore. The
		// default of 1 therefore adds no delay.
		if(timeDelay > 1)
		{
			timeDelay -= Time.deltaTime;	
			
			TextObject.text = "_";
			return;
		}
		else
		if(time < 0.02f)
		{
			time += Time.deltaTime;
			return;
		}
		UpdateIter();
		time = 0;
	}
}
