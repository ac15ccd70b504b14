/*
 * Menu button that starts the tutorial gameplay at once, or moves the main menu to the tip camera
 * view once gameplay has run more than once since startup.
 */
using UnityEngine;




/// <summary>

/// Starts the gameplay directly or shows the tip menu first.

/// </summary>

public class RunTip : MenuButton

{

    public CameraMenuParametrs TipCamera;



    public override void OnTouch()

    {

        Debug.Log("+++ RunTip");



        // The tutorial level, or an already used time shift, skips the tip check entirely.
        if (LevelsManager.CurrentLevel == SingletonBehaviour<LevelsManager>.Instance.tutorial ||

            TimeControler.TimeShiftUsed == true)

        {

            SingletonBehaviour<GameplayManager>.Instance.StartGameplayTutorial();

            return;

        }



        // A count of one or less still starts gameplay directly.
        if (GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP > 1)

        {

            SingletonBehaviour<MainMenuManager>.Instance.ChangeMenu(TipCamera);

        }

        else

        {

            SingletonBehaviour<GameplayManager>.Instance.StartGameplayTutorial();

        }

    }

}
