// Starts the game in this process as host/ starts it, with the statics of a fresh process: a new
// PlayerPrefs file for a first start, the same file for a restart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>
	/// Where the remote settings are asked for when a test names no server: nothing listens there.
	/// </summary>
	const string NoServer = "http://127.0.0.1:1/getdata";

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
		Scene scene = Scene.Start(settingsUrl ?? NoServer);
		Assert.Null(EngineLoop.LastException);
		return scene;
	}

	/// <summary>
	/// The remote settings with these keys and values, served once on a free loopback port.
	/// </summary>
	public static string Settings(params string[] pairs)
	{
		StringBuilder json = new StringBuilder("{\"defaults\":[");
		for (int i = 0; i < pairs.Length; i += 2)
			json.Append(i > 0 ? "," : "").Append("{\"key\":\"" + pairs[i] + "\",\"value\":\"" + pairs[i + 1] + "\"}");
		string body = json.Append("]}").ToString();
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				stream.ReadTimeout = 2000;
				stream.Read(new byte[4096], 0, 4096);
				byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
				stream.Write(reply, 0, reply.Length);
			}
			listener.Stop();
		}) { IsBackground = true }.Start();
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/getdata";
	}
}
