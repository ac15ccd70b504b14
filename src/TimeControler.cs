using System;
using UnityEngine;

/// <summary>
/// Bullet time (time shift): a reserve of seconds that, while on, freezes the race clock (see
/// Timer) and drains. A while after the reserve falls below full it respawns as extra time,
/// which ExtraTimeButton collects. The reserve, the bought multiplier and unlimited bullet time
/// are kept in PlayerPrefs. Every change of the reserve raises dispatcher update 112.
/// </summary>
public class TimeControler : MonoBehaviour
{
	/// <summary>
	/// Seconds a full reserve holds, before the bought multiplier.
	/// </summary>
	const float fullTimeShift = 10f;

	/// <summary>
	/// Real seconds from the reserve falling below full to the extra time being ready.
	/// </summary>
	const float respawnSeconds = 600f;

	const int updateId = 112;

	static bool loaded;
	static float _timeShift;
	static int multiplier;
	static bool _unlimited_time_shift;
	static bool _timeShiftUsed;
	/// <summary>
	/// UTC ticks when the extra time is ready, 0 while no respawn is running.
	/// </summary>
	static long respawnAt;

	static float MaxTimeShift
	{
		get { Load(); return fullTimeShift * multiplier; }
	}

	/// <summary>
	/// Seconds of bullet time left.
	/// </summary>
	public static float timeShift
	{
		get { Load(); return _timeShift; }
		set
		{
			Load();
			_timeShift = Mathf.Max(0f, value);
			Save();
			Changed();
		}
	}

	/// <summary>
	/// The reserve as a share of a full one, 0..1; always 1 with unlimited bullet time.
	/// </summary>
	public static float normalized_timeShift
	{
		get
		{
			if (unlimited_time_shift) return 1f;
			return Mathf.Clamp01(timeShift / MaxTimeShift);
		}
	}

	public static bool timeShiftOn { get; private set; }

	/// <summary>
	/// True once the player has ever turned bullet time on.
	/// </summary>
	public static bool TimeShiftUsed
	{
		get { Load(); return _timeShiftUsed; }
		private set
		{
			_timeShiftUsed = value;
			PlayerPrefsX.SetBool("time_shift_used", value);
		}
	}

	/// <summary>
	/// Seconds until the extra time is ready; 0 when it is ready or no respawn is running.
	/// </summary>
	public static float TimeToRespawn
	{
		get
		{
			Load();
			if (respawnAt == 0) return 0f;
			return Mathf.Max(0f, (float)(respawnAt - DateTime.UtcNow.Ticks) / TimeSpan.TicksPerSecond);
		}
	}

	/// <summary>
	/// True when the respawned extra time is waiting to be collected.
	/// </summary>
	public static bool extra_time
	{
		get
		{
			Load();
			return respawnAt != 0 && DateTime.UtcNow.Ticks >= respawnAt;
		}
	}

	public static bool unlimited_time_shift
	{
		get { Load(); return _unlimited_time_shift; }
		set
		{
			Load();
			_unlimited_time_shift = value;
			PlayerPrefsX.SetBool("unlimited_time_shift", value);
			Save();
			Changed();
		}
	}

	/// <summary>
	/// Turns bullet time off, or on when there is some left.
	/// </summary>
	public static void TimeShiftOnOff()
	{
		if (timeShiftOn)
		{
			timeShiftOn = false;
			Save();
		}
		else if (unlimited_time_shift || timeShift > 0f)
		{
			timeShiftOn = true;
			TimeShiftUsed = true;
		}
	}

	/// <summary>
	/// Collects the respawned extra time: the reserve is full again.
	/// </summary>
	public static void ConsumeExtraTime()
	{
		if (!extra_time) return;
		respawnAt = 0;
		timeShift = MaxTimeShift;
	}

	/// <summary>
	/// Bought with the cash packs: a full reserve holds this many times more from now on. A
	/// smaller multiplier than the one owned changes nothing.
	/// </summary>
	public static void BuyPernamentMultiplayer(int value)
	{
		Load();
		multiplier = Mathf.Max(multiplier, value);
		PlayerPrefs.SetInt("time_shift_multiplier", multiplier);
		Save();
		Changed();
	}

	/// <summary>
	/// Drains the reserve while bullet time is on; it goes off when the reserve is empty or the
	/// ride is over.
	/// </summary>
	void Update()
	{
		if (!timeShiftOn) return;

		if (!GameplayManager.Instance.gameplayOn)
		{
			TimeShiftOnOff();
			return;
		}
		if (unlimited_time_shift) return;

		_timeShift = Mathf.Max(0f, _timeShift - Time.deltaTime);
		if (respawnAt == 0)
			Save();
		Changed();
		if (_timeShift == 0f)
			TimeShiftOnOff();
	}

	static void Load()
	{
		if (loaded) return;
		loaded = true;
		multiplier = PlayerPrefs.GetInt("time_shift_multiplier", 1);
		_unlimited_time_shift = PlayerPrefsX.GetBool("unlimited_time_shift", false);
		_timeShiftUsed = PlayerPrefsX.GetBool("time_shift_used", false);
		// A new player starts with a full reserve.
		_timeShift = PlayerPrefs.GetFloat("time_shift", fullTimeShift * multiplier);
		long.TryParse(PlayerPrefs.GetString("time_shift_respawn", "0"), out respawnAt);
	}

	/// <summary>
	/// Stores the reserve and starts the respawn countdown once it is below full.
	/// </summary>
	static void Save()
	{
		PlayerPrefs.SetFloat("time_shift", _timeShift);
		if (respawnAt == 0 && !_unlimited_time_shift && _timeShift < MaxTimeShift)
			respawnAt = DateTime.UtcNow.Ticks + (long)(respawnSeconds * TimeSpan.TicksPerSecond);
		PlayerPrefs.SetString("time_shift_respawn", respawnAt.ToString());
	}

	static void Changed()
	{
		if (EventDispatcherMainMenu.Instance != null)
			EventDispatcherMainMenu.Instance.OnUpdate(updateId);
	}
}
