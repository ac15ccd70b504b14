using UnityEngine;

namespace Stuff.Sound
{
	public class SoundUtilities
	{
		/// <summary>
		/// Turns a source on or off by muting it, so it keeps its place in the clip and carries on
		/// from there when switched back on.
		/// </summary>
		public static void Switch(AudioSource source, bool on)
		{
			source.mute = !on;
		}
	}
}
