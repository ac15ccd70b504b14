/*
 * Keeps one instance alive across scene loads, downloads a JSON document from url on Start and
 * turns its "defaults" list into a string-to-string map. That map goes to the Resource_Bool,
 * Resource_Int, Resource_String and Resource_Float readers, in that order. After a response
 * without an error it sets the static ready flag and raises OnResourcesUpdated; a failed request
 * leaves ready false and raises nothing. Two static properties cache first-launch flags that are
 * stored through PlayerPrefsX under prefix.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ResourcesManager : ResourcesData
{
	public bool showDebug;

	#region Events

	public string url = "http://remote-config.example/getdata";

	void Awake()
	{
		// objectCreated is static, so only the first instance registers itself; any later copy is
		// destroyed inside Awake and its Start never runs.
		if (!objectCreated) {
			instance = this;
			
			objectCreated = true;
			DontDestroyOnLoad(gameObject);
			
			InitializeStuff();
		} else
			DestroyImmediate(gameObject);
	}

	void Start()
	{
		StartCoroutine(GetData());
	}

	#endregion
	
	#region Methods

	static bool objectCreated = false;
	public static System.Action OnResourcesUpdated = delegate { };
	public static bool ready = false;
	
	static bool _ready_first_inicialization = false;
	static bool _rfi_inicializad = false;
	static bool _first_inicialization = true;
	static bool _fi_inicialized = false;
	public static bool first_inicialization {
		get {
			if (!_fi_inicialized) {
				// The first read in a session loads the stored value, which defaults to true, and
				// stores false at once. So this is true only in the first session that reads it,
				// and every later read in the same session returns the cached value.
				_first_inicialization = PlayerPrefsX.GetBool(prefix + "first_inicialization", true);
				
				PlayerPrefsX.SetBool(prefix + "first_inicialization", false);
				
				_fi_inicialized = true;
			}
			
			return _first_inicialization;
		}
	}
	public static bool ready_first_inicialization { // jeżeli actual defaults są załadowane, wtedy ready_first_inicialization == true 
		get {
			if (!_rfi_inicializad) {
				_ready_first_inicialization = PlayerPrefsX.GetBool(prefix + "ready_first_inicialization", false);
				
				
				_rfi_inicializad = true;
			}
			
			// Once ready has been seen true, true is stored, so later sessions return true even
			// before their own download finishes.
			if (!_ready_first_inicialization) {
				if (ready) {
					_ready_first_inicialization = true;
					PlayerPrefsX.SetBool(prefix + "ready_first_inicialization", true);
				}
			}
			
			return _ready_first_inicialization;
		}
	}
	
	IEnumerator GetData()
	{
		WWW www = new WWW(url);
		yield return www;
		
		if (www.error != null)
		{
			if (showDebug)
				Debug.Log("Remote Data Manager ERROR: " + www.error);
		}
		else {
			var result = MiniJSON.Json.Deserialize(www.text) as System.Collections.Generic.Dictionary<string, object>;
			
			if (result != null && result.ContainsKey("defaults")) {
				var data = DeserializeDefaults((System.Collections.Generic.List<object>)result["defaults"]);
				
				Resource_Bool.ReadAll(data);

				Resource_Int.ReadAll(data);

				Resource_String.ReadAll(data);

				Resource_Float.ReadAll(data);
			}

			ready = true;
			
			if (OnResourcesUpdated != null)
				OnResourcesUpdated();
		}
	}
	
	Dictionary<string, string> DeserializeDefaults(System.Collections.Generic.List<object> rawData)
	{
		Dictionary<string, string> output = new Dictionary<string, string>();
		
		// Values are read in pairs by position, so {"k":"speed","v":"3"} gives output["speed"] =
		// "3". Add throws on a repeated key.
		foreach (System.Collections.Generic.Dictionary<string, object> item in rawData) {
			for (int i = 0; i < item.Count; i+= 2)
			output.Add(item.ElementAt(i).Value.ToString(), item.ElementAt(i+1).Value.ToString());
		}
		return output;
	}
	
	/// <summary>
	/// Unlike DeserializeDefaults, this keeps each entry's own keys, gives one map per entry and
	/// logs every pair when showDebug is set.
	/// </summary>
	System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> Deserialize(System.Collections.Generic.List<object> inputData)
	{
		System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> output = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>();
		
		foreach (System.Collections.Generic.Dictionary<string, object> item in inputData) {
			System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
			
			for (int i = 0; i < item.Count; i++) {
				dictionary.Add(item.ElementAt(i).Key, item.ElementAt(i).Value.ToString());
			}
			
			output.Add(dictionary);
		}
		
		if (showDebug) {
			foreach (var list in output) {
				foreach (var item in list) {
					Debug.Log(item.Key + " : " + item.Value);
				}
			}
		}
		
		return output;
	}
	
	#endregion
}
