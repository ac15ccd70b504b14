/*
 * A level tile that shows a number, a lock or a work-in-progress marker for its level, and on
 * touch broadcasts the level through a static event. Every enabled tile subscribes, so each tile
 * marks its border only when the broadcast level is its own.
 */
using UnityEngine;

using System;

public class ChooseLevel : MonoBehaviour, Stuff.IDelegateForButton {

	public static Action<Level> OnChooseLevelAction;

	public TextPrint textPrint;
	public Border border;

    public Level level;
	
	public GameObject wip;
	public GameObject locker;
	public TextMesh number;

	public LeaderBoardText leaderBoardText;

    public ChooseLevelType type = ChooseLevelType.NEXT;
	
	
	void OnEnable(){
		OnChooseLevelAction += OnChooseLevel;
		SetUp();
	}

	void OnDisable(){
		OnChooseLevelAction -= OnChooseLevel;
	}

	public void SetUp(){
		
		// On the last season every tile shows only the work-in-progress marker, even when level is
		// null.
		if(LevelsManager.CurrentSeason.IsLast){

			number.text = string.Empty;
			locker.SetActive(false);
			number.gameObject.SetActive(false);

			leaderBoardText.gameObject.SetActive(false);
			wip.SetActive(true);
			
			border.gameObject.SetActive(false);
			
		}else if(level != null){

			wip.SetActive(false);
			
			// The number is shown one-based: id 0 displays as 1.
			number.text = (level.id +1).ToString();
			
			locker.SetActive (!level.Available);
			number.gameObject.SetActive(level.Available);

			leaderBoardText.level = level;



			// POSITIONS
			if(level.Available && GameplayManager.Instance.type == GameplayManager.GameplayMode.TIME_ATACK){
				leaderBoardText.gameObject.SetActive(true);
				border.gameObject.SetActive(true);
			}else{
				leaderBoardText.gameObject.SetActive(false);
				// An available level outside time attack keeps whatever border state it already
				// had.
				if(!level.Available) border.gameObject.SetActive(false);
			}

		}
	}

	private void OnChooseLevel(Level chosenLevel){
		
		if(chosenLevel == level){
			border.marked = true;
		}else{
			border.marked = false;
		}
		
		border.SetBorder();
	}

	public void OnTouch(){
        UnityEngine.Debug.Log("+++ ChooseLevel.OnTouch() : Void");
        
        // Locked levels ignore touches.
        if(level.Available)
        {
            OnChooseLevelAction.Invoke(level);
        }
    }
}
