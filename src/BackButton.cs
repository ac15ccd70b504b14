using UnityEngine;




public class BackButton : MenuButton

{

    // Use this for initialization

    void Start() { }

    

    // Update is called once per frame

    void Update() { }



    public override void OnTouch()

    {

        Debug.Log("+++ BackButton");

        // Navigation is left entirely to the MainMenuManager singleton.
        SingletonBehaviour<MainMenuManager>.Instance.Back();

    }

}
