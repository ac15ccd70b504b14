/*
 * Base class for objects that KleszczInputManager can touch. The position overloads play the
 * checkpoint sound or forward to the parameterless hooks that subclasses override. A BoxCollider
 * is required so the input raycast can hit it.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]
public class Touchable : MonoBehaviour
{
    /// <summary>
    /// World point of the latest raycast hit, written by the input manager before OnTouch.
    /// </summary>
    public Vector3 point;
    public bool Locked = false;

    public virtual void OnTouch()
    {
        Debug.Log("+++ Touchable.OnTouch()");
    }
    public virtual void OnTouchEnd()
    {
    }
    public virtual void OnTouch(Vector3 position)
    {
        SoundManager.Play.Checkpoint();
        OnTouch();
    }
    public virtual void OnHold()
    {
    }
    public virtual void OnTouchDelegate()
    {

    }

    public virtual void OnHold(Vector3 position)
    {
        OnHold();
    }


}
