using UnityEngine;
using System;

/// <summary>
/// One level of a season: Season.Load collects the levels among its children, sorts them by id
/// and links each back to itself.
/// </summary>
public class Level : MonoBehaviour, IComparable<Level>
{
	/// <summary>
	/// Position within the season, from 0; the level tile shows id + 1.
	/// </summary>
	public int id;
	public LevelType type;

	/// <summary>
	/// Where the gameplay camera starts; when null the menu's default start position is used.
	/// </summary>
	public Transform startPoint;

	[HideInInspector]
	public Season season;

	/// <summary>
	/// A level can be played once its season is available.
	/// </summary>
	public bool Available
	{
		get { return season.Availabe; }
	}

	public int CompareTo(Level other)
	{
		return id.CompareTo(other.id);
	}
}
