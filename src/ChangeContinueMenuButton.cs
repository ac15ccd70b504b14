/*
 * A menu button that, when touched, may first open a URL. It then moves the continue menu, found
 * on a parent CameraMenuParametrs, to the next step, back, or past it, and briefly locks input.
 */
using UnityEngine;
using Stuff;


public class ChangeContinueMenuButton : MenuButton
{
    protected ContinueMenuControler continueMenuControler;
    public ChangeContinueMenuButtonType type;
    public bool awaked = false;
    
    public bool OpenSomeUrl;
    public string url;
    
    private void Awake()
    {
        GetContinueMenuControlerFromParents();
        awaked = true;    
    }
    
    private void GetContinueMenuControlerFromParents()
    {
         continueMenuControler = gameObject.Get_From_Parents<CameraMenuParametrs>().continueMenuControler;
    }
    
    public override void OnTouch()
    {
        Debug.Log("+++ ChangeContinueMenuButton");
        
        // Guards against a touch arriving before Awake, which would leave the controller unset.
        if(!awaked) Awake();
        
        if(OpenSomeUrl)
        {
            Application.OpenURL(url);
        }
        
        switch(type)
        {
            case ChangeContinueMenuButtonType.NEXT:
                continueMenuControler.Next();
            break;
            case ChangeContinueMenuButtonType.BACK:
                continueMenuControler.Back();
            break;
            case ChangeContinueMenuButtonType.SKIP:
                continueMenuControler.Skip();
            break;
        }
        
        // Blocks input on all items for 0.33 s after every touch, whatever the type.
        KleszczInputManager.LockAllItemForTime(0.33f);  
    }
}
