// Stand-in for the maker's cross-promotion ("more games") server: it cannot be reached, so the download fails at start.
using System;
using UnityEngine;

/// <summary>
/// Downloads the promoted game's icon and store link at start and reports the outcome through
/// MoreGamesDownloaded; here the server is unreachable and the report is false.
/// </summary>
public class MoreGamesController : MonoBehaviour
{
	public static MoreGamesController instance;

	/// <summary>
	/// true = promotion ready, false = download failed.
	/// </summary>
	public static Action<bool> MoreGamesDownloaded;

	public Texture gameIcon;
	public string link = string.Empty;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// After every Awake of the scene, so the promo buttons have subscribed.
	/// </summary>
	void Start()
	{
		Debug.Log("MoreGames: server unreachable, no promotion downloaded");
		if (MoreGamesDownloaded != null)
			MoreGamesDownloaded(false);
	}
}
