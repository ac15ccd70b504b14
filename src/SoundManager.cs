using UnityEngine;
using Stuff.Sound;

/// <summary>
/// Plays the menu music and the tap sound of every touch.
/// </summary>
public class SoundManager : SingletonBehaviour<SoundManager>
{
	public AudioSource music;
	public AudioSource checkpoint;

	/// <summary>
	/// The musicOn tunable of ResourcesData, so the player's choice is kept under
	/// "ResourcesData_musicOn" and a remote settings value replaces it.
	/// </summary>
	public static bool musicOn
	{
		get { return ResourcesData.musicOn.value; }
		set { ResourcesData.musicOn.value = value; }
	}

	void Start()
	{
		music.Play();
	}

	/// <summary>
	/// Follows musicOn every frame, whether the player or the remote settings changed it.
	/// </summary>
	void Update()
	{
		SoundUtilities.Switch(music, musicOn);
	}

	public static class Play
	{
		/// <summary>
		/// The short sound every touch makes.
		/// </summary>
		public static void Checkpoint()
		{
			Instance.checkpoint.Play();
		}
	}
}
