/*
 * Drives an animated cross-promotion button that is hidden, shows a "more games" slideshow, or
 * shows a single new-game icon whose click opens a link. Callers and download events set
 * StateGoal, mostly through ForcedChangeState. Update applies the goal through ChangeState, then
 * runs a timer from 1 + delay/speed down to zero: first a hidden wait, then T grows in, and
 * finally a looping slideshow plays. The static moreGamesPossibility is set once a download
 * succeeds, is shared by every instance, and gates the random roll in OnEnable. Clicks come in
 * through the button's OnTouchAction and are routed by the state that was actually applied.
 */
using UnityEngine;
using Stuff;
using System.Collections.Generic;
using System;

public class MoreGamesFunkyButton : MonoBehaviour
{
    public Transform T;
    public ButtonWithDelegate button;
    /// <summary>
    /// Counts down at speed per second: above 1 the button waits hidden, from 1 down to 0 it grows
    /// in, and at or below 0 the slideshow runs.
    /// </summary>
    float time = 1f;
    public float speed = 1f;
    public float delay = 1f;
    public float hill = 10f;
    float slide_time;
    public float slideIntervalTime;
    /// <summary>
    /// -2 means no phase has been entered yet, so the next ChangeAnimationState call always counts
    /// as a change; -1 is off, 0 waiting, 1 growing, 2 slideshow.
    /// </summary>
    int current_animation_state=-2;
    public Texture texture;
    //--------------------------------------------------
    public State StateGoal = State.NONE;
    /// <summary>
    /// UNSET never equals a target state, so setting it makes ChangeState reapply the goal even
    /// when the goal is unchanged.
    /// </summary>
    State stateCurrent=State.UNSET;
    //--------------------------------------------------
    List<Transform> SlideShowObjects = new List<Transform>();
    //--------------------------------------------------
    public List<Transform> NewGameObjects = new List<Transform>();
    public List<Transform> MoreGamesObjects = new List<Transform>();
    public GameObject NewGameObject;
    //--------------------------------------------------
    int current_slide = -2;
    //--------------------------------------------------
    System.Action ShowMoreGames = null;
    System.Action ShowNewGame = null;

    /// <summary>
    /// Set by the first successful download and never cleared in this class; being static, it is
    /// shared by every instance.
    /// </summary>
    static bool moreGamesPossibility = false; 

    public enum State
    {
        MOREGAMES,
        NEWGAME,
        NONE,
        UNSET
    }

    /// <summary>
    /// With setup_state, SetupNewGame first loads the controller's icon and link and forces
    /// NEWGAME, then MOREGAMES is forced, so the button ends in more-games mode with the new-game
    /// data ready for a later switch.
    /// </summary>
    public void SetupMoreGames(Action OnClickAction, bool setup_state = true)
    {
        ShowMoreGames = OnClickAction;
        if (setup_state)
        {
            SetupNewGame(MoreGamesController.instance.gameIcon, MoreGamesController.instance.link);
            ForcedChangeState(State.MOREGAMES);
        }
    }

    public void SetupNewGame(Texture texture, string url, bool setup_state = true)
    {
        this.texture = texture;

        // The url is captured here, unlike the Awake default, which reads the controller's link at
        // click time.
        ShowNewGame = delegate() { Application.OpenURL(url); };

        if (setup_state)
        {
            ForcedChangeState(State.NEWGAME);
        }
    }

    public void TurnOff()
    {
        ForcedChangeState(State.NONE);
    }

    void RefreshTexture()
    {
        NewGameObject.renderer.material.SetTexture("_MainTex", texture);
    }

    /// <summary>
    /// A failed download hides the button only for users below the minimum session count. A
    /// successful one switches to the new game with probability moreGamesButtonProbability, or else
    /// hides it, but only once at least one gameplay has been played; otherwise the state is left
    /// as it is.
    /// </summary>
    void OnDownloadedAction(bool downloaded)
    {
        if(!downloaded)
        {
            if (GameSettings.NUMBER_OF_SESSIONS < ResourcesData.moreGamesButtonMinSession.value)
            {
                ForcedChangeState(State.NONE);
            }
        }else
        {
            moreGamesPossibility = true;

            if (GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS > 0)
            {

                if (UnityEngine.Random.value < (ResourcesData.moreGamesButtonProbability.value))
                {
                    SetupNewGame(MoreGamesController.instance.gameIcon, MoreGamesController.instance.link);
                }
                else
                {
                    ForcedChangeState(State.NONE);
                }
            }
        }
    }

    void Awake()
    {
        // Removed again in OnDestroy so the static event stops calling a destroyed button.
        MoreGamesController.MoreGamesDownloaded += OnDownloadedAction;
        ShowMoreGames = delegate 
        {
            Application.OpenURL(MoreGamesController.instance.link);
        };
        ShowNewGame = delegate() 
        {
            Application.OpenURL(MoreGamesController.instance.link);
        };
    }

    void OnDestroy()
    {
        MoreGamesController.MoreGamesDownloaded -= OnDownloadedAction;
    }

    void OnEnable()
    {
        Debug.Log("+++ moregamefunkybutton");

        // When the roll succeeds, SetupNewGame forces NEWGAME a second time, so RefreshTexture
        // runs with the newly stored icon.
        if (StateGoal != State.NONE && moreGamesPossibility)
        {
            if (GameSettings.NUMBER_OF_TOTAL_GAMEPLAYS > 0 && UnityEngine.Random.value < (ResourcesData.moreGamesButtonProbability.value))
            {
                ForcedChangeState(State.NEWGAME);
                SetupNewGame(MoreGamesController.instance.gameIcon, MoreGamesController.instance.link);
            }
            else
            {
                ForcedChangeState(State.NONE);
            }
        }
        // Forcing the goal again restarts the wait-and-grow animation each time the object is
        // enabled.
        ForcedChangeState(StateGoal);
        // Paired with the removal in OnDisable, so enabling the object repeatedly does not stack
        // handlers.
        button.OnTouchAction += OnClick;
    }

    void OnDisable()
    {
        button.OnTouchAction -= OnClick;
    }

    void OnClick()
    {
        // T is inactive while hidden or still in the wait phase, so clicks before the button has
        // appeared are ignored.
        if (!T.gameObject.activeSelf)
            return;

        if (stateCurrent == State.MOREGAMES)
        {
            if (ShowMoreGames == null)
                Debug.LogError("WTF");
            else
                ShowMoreGames();
        }
        else if (stateCurrent == State.NEWGAME)
        {
            if (ShowNewGame == null)
                Debug.LogError("WTF");
            else
                ShowNewGame();
        }
    }

    void ForcedChangeState(State newState)
    {
        stateCurrent = State.UNSET;
        StateGoal = newState;
        ChangeState(StateGoal);
    }

    void ChangeState(State state)
    {
        if (stateCurrent != state)
        {
            // Resetting to -2 makes the next ChangeAnimationState treat its phase as new. With
            // delay 1 and speed 1, time becomes 2, which gives one second hidden and one second of
            // growth.
            current_animation_state = -2;
            time = 1f + delay / speed;
            if (state == State.MOREGAMES)
            {
                transform.localScale = Vector3.one * 1f;
                // Assigns a reference to the public list, so ChangeSlide cycles through those same
                // objects.
                SlideShowObjects = MoreGamesObjects;


                // disable other
                NewGameObjects.ForEach(c => { c.gameObject.SetActive(false); });
                ChangeAnimationState(0);
            }
            else if (state == State.NEWGAME)
            {
                transform.localScale = Vector3.one * 1.2f;
                SlideShowObjects = NewGameObjects;

                // disable others
                MoreGamesObjects.ForEach(c => { c.gameObject.SetActive(false); });
                ChangeAnimationState(0);

                // refresh texture
                RefreshTexture();
            }
            else
            {
                // -1 hides T and makes Update skip the timer until another state is applied.
                ChangeAnimationState(-1);
            }

            stateCurrent = state;
        }
    }

    // слайдшоу
    void ChangeSlide(int slide)
    {
        // SlideShowObjects must hold at least one element. The index wraps, so with three objects
        // slide 4 becomes 1.
        slide %= SlideShowObjects.Count;

        if (slide != current_slide)
        {
            int index = 0;
            SlideShowObjects.ForEach(c =>
            {
                // Only the object at the chosen index stays active; every other slide is
                // deactivated.
                c.gameObject.SetActive(index == slide);
                index++;
            });
        }

        current_slide = slide;
    }

    void ChangeAnimationState(int state)
    {
        if (state != current_animation_state)
        {
            if (state < 1) // кнопка скрыта 
            {
                T.gameObject.SetActive(false);
                T.localScale = Vector3.zero;
            }
            // запуск анимации появления
            else if (state == 1)
            {
                // -2 can never equal a wrapped index, so ChangeSlide(0) always applies and
                // deactivates the slides left over from before.
                current_slide = -2;

                slide_time = 0;
                ChangeSlide(0);
                T.gameObject.SetActive(true);
                T.localScale = Vector3.zero;
            }
        }

        current_animation_state = state;
        // анимация увеличения размера
        if (current_animation_state == 1)
        {
            // As time falls from 1 to 0 the argument rises from 0 to 1, and hill weights the
            // SmoothHill term added to the SmoothEnd01 term.
            T.localScale = Vector3.one * (hill * MathfUtilities.SmoothHill(1f - time) + MathfUtilities.SmoothEnd01(1f - time));
        }
        // после превращения в полную кнопку - анимация слайдшоу
        if (current_animation_state == 2)
        {

            slide_time += Time.deltaTime;
            // Advances one slide every slideIntervalTime seconds, wrapping through ChangeSlide.
            if (slide_time > slideIntervalTime)
            {
                ChangeSlide(current_slide + 1);
                slide_time = 0;
            }
        }
    }

    void Update()
    {
        // Runs every frame but only acts when StateGoal differs from the applied state.
        ChangeState(StateGoal);
        if (current_animation_state < 0)
            return;
        if (time > 1)
        {
            time -= Time.deltaTime * speed;
            ChangeAnimationState(0);
        }
        else if (time > 0)
        {
            time -= Time.deltaTime * speed;
            ChangeAnimationState(1);
        }
        else
        {
            ChangeAnimationState(2);
        }
    }
}
