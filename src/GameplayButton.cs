/*
 * Menu button whose touch runs one GameplayManager action, chosen by its type field. EXIT ends
 * gameplay and then loads the summary screen. SUMMARY only loads the summary screen, without
 * ending gameplay.
 */
using UnityEngine;

public class GameplayButton : MenuButton
{
	public GameplayButtonType type;
	
	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	
	public override void OnTouch()
	{
		Debug.Log("+++ GameplayButton");
		// A type value with no case here does nothing beyond the log line.
		switch(type)
		{
			case GameplayButtonType.PLAY_AND_TUTORIAL:
				GameplayManager.Instance.StartGameplayTutorial();
			break;
			case GameplayButtonType.PLAY:
				GameplayManager.Instance.TurnOnGameplay();
			break;
			case GameplayButtonType.DONTSHOW:
				GameplayManager.Instance.DontShowTutorialAgainAndRun();
			break;
			case GameplayButtonType.PAUSE:
				GameplayManager.Instance.PauseSwitch();
			break;
			case GameplayButtonType.EXIT:
				GameplayManager.Instance.EndGameplay();
				GameplayManager.Instance.LoadSummaryScreen();
			break;
            case GameplayButtonType.SUMMARY:
                GameplayManager.Instance.LoadSummaryScreen();
                break;
		}
	}
}
