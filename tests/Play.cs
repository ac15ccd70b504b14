// Starts the game in this process as host/ starts it, with the statics of a fresh process: a new
// PlayerPrefs file for a first start, the same file for a restart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static Scene Start(string settingsUrl = null)
	{
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");
		return Restart(settingsUrl);
	}

	static Dictionary<FieldInfo, object> fresh;

	/// <summary>
	/// Quits and starts again on the same saves.
	/// </summary>
	public static Scene Restart(string settingsUrl = null)
	{
		EngineLoop.Reset();
		if (fresh == null)
		{
			// The game's statics as a new process has them, taken before any scene ran.
			fresh = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(GameplayManager).Assembly.GetTypes())
			{
				if (type.Namespace == "UnityEngine" || type.ContainsGenericParameters)
					continue;
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly)
						fresh[field] = field.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in fresh)
		{
			object value = field.Value;
			if (value is Array)
				value = ((Array)value).Clone();
			else if (value is ICollection)
				value = Activator.CreateInstance(value.GetType(), value);
			field.Key.SetValue(null, value);
		}
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Scene scene = Scene.Start(settingsUrl);
		Assert.Null(EngineLoop.LastException);
		return scene;
	}
}
