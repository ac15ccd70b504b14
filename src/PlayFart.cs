/*
 * Plays an AudioSource on touch; Start replaces any inspector-assigned source with the one on this
 * GameObject.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using Stuff.Sound;

public class PlayFart : MenuButton
{
    public AudioSource source;
    void Start()
    {
        source = GetComponent<AudioSource>();
    }
    public override void OnTouch()
    {
        Debug.Log("+++ PlayFart");
        Debug.Log("FDSFP");
        source.Play();
    }
}
