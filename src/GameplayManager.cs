/*
 * Drives one play session as a singleton. Starting a session shows an ad, swaps the vignettes,
 * turns on the camera and level, resets the car and enables its sound. Pausing shrinks the time
 * scale. Ending a session saves the score, hides every referenced scene object and shows the end
 * panel for a tutorial or a normal level. The gameplayOn, tutorialOn and pause flags decide which
 * transitions take effect, and stearing is toggled alongside them.
 */
using System;
using UnityEngine;
using System.Reflection;

public class GameplayManager : SingletonBehaviour<GameplayManager> {

	public static bool TutorialEnded = true;

	public bool gameplayOn    = false;
	public bool tutorialOn    = false;

	public GameObject TutorialTextInGameplay;

	public static Action OnFinishedGameplay;

	// ref to scene objects
	public GameplayMode type;
	public GameObject EndGame;
	public GameObject EndGameIfTutorial;

	[HideInInspector]
	public  bool stearing     = true;

	public enum GameplayMode
	{
		TIME_ATACK,
		FREE_RIDE
	}

	public GameObject Gui;
	public GameObject GameplayGui;
	public GameObject Tutorial;
	public GameObject PauseMenu;

	private bool pause = false;

	public ContinueMenuControler summaryContinueMenu;

	private float savedTimeScale = 1;

	public void DisableAll()
	{
		// Reflects over the public instance fields of the runtime type and deactivates each
		// non-null GameObject, so any GameObject field added here or in a subclass is hidden too.
		FieldInfo[] fields = GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);

		foreach(FieldInfo field in fields)
		{
			if(field.FieldType == typeof(GameObject) && ((GameObject)field.GetValue(this)) != null)
			{
				((GameObject)field.GetValue(this)).SetActive(false);
			}
		}
	}

	public void	TurnOnGameplay()
	{
		Adunion4Unity.Instance.ShowFullScreenAd ("17");
		Timer.haveToReset = true;

		SingletonBehaviour<BloonOnCameraMove>.Instance. Vinete_Gameplay.SetActive(true);
		SingletonBehaviour<BloonOnCameraMove>.Instance. Vinete_MainMenu.SetActive(false);
		Instance. gameplayOn = true;
		
		CameraManager.instance.GameplayTurnOn();
		// TurnOffPause restores the saved scale, so the scale is forced to 1 right after it.
		TurnOffPause(true);
		
		Time.timeScale = 1;
		
		SingletonBehaviour<LevelsManager>.Instance.StartGameplay();
		
		TurnOffTutorial();
		
		TurnOnStearing();
		
		// Zero the steering and motion so the car starts each session at rest.
		CurrentCar.carControl.steerInput = 0;
		CurrentCar.rigidBody.velocity = Vector3.zero;
		CurrentCar.rigidBody.angularVelocity = Vector3.zero;
		
		SingletonBehaviour<EasterManager>.Instance.SetupForLevel();
		TutorialTextInGameplay.SetActive(true);

		CarSound.setuped = true;
		CarSound.active = true;
		CurrentCar.carSound.Switch();
	}

	public void TurnOffTutorial()
	{
		tutorialOn = false;
	}

	public void TurnOnTutorial()
	{
		tutorialOn = true;
		SingletonBehaviour<MainMenuManager>.instance.ChangeToTutorial();
	}

	public void DontShowTutorialAgainAndRun()
	{
		PlayerPrefs.SetInt("tutorial",0);
		TurnOnGameplay();
	}

	public void TurnOnStearing()
	{
		stearing = true;
	}

	public void TurnOffStearing()
	{
		stearing = false;
	}

	public void PauseSwitch()
	{
		if(pause)
		{
			TurnOffPause();
		}
		else
		{
			// Opening the pause menu is blocked during the tutorial, but closing it is always
			// allowed.
			if(!tutorialOn)
			{
				TurnOnPause();
			}
		}
	}

	public void TurnOnPause()
	{
		Adunion4Unity.Instance.ShowFullScreenAd ("11");
		// Outside gameplay, a pause request undoes any pause instead; the ad call above still
		// runs.
		if(!gameplayOn)
		{
			TurnOffPause();
			return;
		}
		// 0.0004 doubles as a marker. If pause runs twice, the second call saves 0.0004, and
		// TurnOffPause then restores 1 rather than the near-zero scale.
		if(savedTimeScale != 0.0004f)
		{
			savedTimeScale = Time.timeScale;
		}
		Time.timeScale = 0.0004f;
		pause = true;
		TurnOffStearing();

		PauseMenu.SetActive(true);
		GuiManager.Instance.TurnOff();
	}

	public void TurnOffPause(bool turnOnGui = true)
	{
		UnityEngine.Debug.Log("+++ TurnOffPause(Boolean) : Void");
		
		if(savedTimeScale != 0.0004f)
		{
			Time.timeScale = savedTimeScale;
		}
		else
		{
			Time.timeScale = 1;
		}
		pause = false;
		
		TurnOnStearing();
		
		PauseMenu.SetActive(false);

		if(turnOnGui)
		{
			GuiManager.Instance.TurnOn();
		}
	}

	public void StartGameplayTutorial()
	{
		// Season 0 routes through the tutorial menu; every other season goes straight into
		// TurnOnGameplay below.
		if(LevelsManager.CurrentSeason.id == 0)
		{
			TurnOnTutorial();
		}

		Time.timeScale=1;
		SingletonBehaviour<CarMain>.Instance.Gas();
		Instance.gameplayOn = true;
		GameplayScore.Reset ();

		summaryContinueMenu.CloseAll();

		CarMain.inMenuCarMove = false;
		CarMain.constantBrake = false;
		
		if(LevelsManager.CurrentSeason.id != 0)
		{
			TurnOnGameplay();
		}

		SingletonBehaviour<CarMain>.Instance.ShowPlayer();
	}

	public void EndGameplayInterestitialStuff()
	{
	}

	public void EndGameplay()
	{
		// Restore the time scale without re-showing the GUI, which is turned off next.
		TurnOffPause(false);
		GuiManager.Instance.TurnOff();

		TurnOffStearing();
		TurnOffGameplay();

		GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS++;
		GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP++;
		Debug.Log(GameSettings.NUMBER_OF_GAMEPLAYS_SINCE_STARTUP);
		// Subscribers run after the counters are incremented and before the end panel appears.
		if(OnFinishedGameplay != null)
		{
			OnFinishedGameplay();
		}

		// Must follow TurnOffGameplay, whose DisableAll would otherwise hide these panels again.
		if(LevelsManager.CurrentLevel.type == LevelType.Tutorial)
		{
			EndGameIfTutorial.SetActive(true);
		}
		else
		{
			EndGame.SetActive(true);
		}
	}

	public void LoadSummaryScreen()
	{
		DisableAll();

		SingletonBehaviour<MainMenuManager>.instance.LoadSummaryScreen();
	}

	public void TurnOffGameplay()
	{
		UnityEngine.Debug.Log("+++ TurnOffGameplay() : Void");

		SingletonBehaviour<BloonOnCameraMove>.Instance. Vinete_Gameplay.SetActive(false);
		SingletonBehaviour<BloonOnCameraMove>.Instance. Vinete_MainMenu.SetActive(true);
		SingletonBehaviour<EasterManager>.Instance.SetupForMenu();
		SingletonBehaviour<LeaderBoards>.Instance.SaveNewScore();
		EventDispatcherMainMenu.UpdateScore();
		SingletonBehaviour<LevelsManager>.Instance.StopGameplay();
		
		DisableAll();
		TurnOffPause(false);

		Time.timeScale=1;
		SingletonBehaviour<CarMain>.Instance.Gas();
		instance.gameplayOn = false;

		TurnOffStearing();
		
		TutorialTextInGameplay.SetActive(false);

		CarSound.active = false;
		CurrentCar.carSound.Switch();
	}

	public void TimeOutGameplay()
	{
		Adunion4Unity.Instance.ShowFullScreenAd ("12");
		EndGameplay();
	}
}
