/*
 * Holds tunable game settings as static typed resources, each with a default value, a name for
 * local PlayerPrefs storage and a key for an incoming string dictionary. InitializeStuff builds
 * every resource, and each constructor adds the new instance to its type's static allResources
 * list. A value is read lazily from PlayerPrefs the first time it is requested, then cached in
 * memory. Each type's ReadAll walks its list, parses the entries whose key is present, clamps
 * numbers to the resource's bounds and stores them through the setter, which also saves them to
 * PlayerPrefs. ReadAll finds nothing to update unless InitializeStuff has already run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using UnityEngine;
using Object=UnityEngine.Object;

public class ResourcesData : SingletonBehaviour<ResourcesData>  
{

	/// <summary>
	/// Every static resource field is null until InitializeStuff assigns it, so reading value
	/// earlier throws a NullReferenceException.
	/// </summary>
	static public Resource_Float probabilityInapRecomendation;
	static public Resource_Float ourInsterestitialProbability;
	static public Resource_Float ourInsterestitialProbabilityForAllUsers;
	
	static public Resource_Float driftZone2Probability;
	static public Resource_Bool musicOn;
	
	
	static public Resource_Int summaryInterestitialInverval;
	static public Resource_Int summaryInterestitialStart;
	
	static public Resource_Int onStartInterestitialInverval;
	static public Resource_Int onStartInterestitialStart;
	static public Resource_String intersitialsOrder;
	static public Resource_Bool freemoto;
	// vungle probability for new users
	static public Resource_Float vungleProbability;
	static public Resource_Bool videoAccessChecking;
	static public Resource_Float videoAccessWaitOnLoadTime;
	static public Resource_String videoAdsOrder;
	
	static public Resource_Int secondFreeCashAmount;
	static public Resource_Int thirdFreeCashAmount;
	static public Resource_Int firstFreeCashAmount;

	
	static public Resource_Int freeCashParmA;
	static public Resource_Int freeCashParmB;
	static public Resource_Int freeCashParmC;

	static public Resource_Int truckPrice;
	
	// it's a price for unlocking next season
	static public Resource_Int cash_for_unlock_next_season;
	
	static public Resource_Int unlockNextSeasonInfo;
	
	// truck promotion settings
	static public Resource_Float truckPromotionStartMax;
	static public Resource_Float truckPromotionStartMin;
	static public Resource_Int truckPromotionDuration;
	static public Resource_Int truckPromotionInterval;
	
	// more game button settings
	static public Resource_Int moreGamesButtonMinSession;
	static public Resource_Int newGameMinSession;
	static public Resource_Float moreGamesButtonProbability;
	
	//this settings changes level time depends from level number
	static public Resource_Float levelTimeReductionPow;
	static public Resource_Float levelTimeReductionMul;
	//this setting changes cc rewards depends from level number
	static public Resource_Float scoreScale;
	static public Resource_Float cashMultiply;
	static public Resource_Float cashMultiply2;
	
	// this setting toggling halloween mode in the game
	static public Resource_Bool halloween;

	// fallback to individual sdk in case upsight or mediacore dont respond
	static public Resource_Bool fallbackToInd;
	
	static public Resource_Bool aindInterstitials;

	/// <summary>
	/// The storage key is this prefix plus preffsName, for example "ResourcesData_musicOn".
	/// Renaming a preffsName makes its saved value unreachable, and the resource falls back to its
	/// default.
	/// </summary>
	protected static readonly string prefix = "ResourcesData_";
	
	/// <summary>
	/// Each call creates new instances and appends them to the allResources lists without removing
	/// the earlier ones. Calling it twice therefore leaves duplicates that ReadAll keeps updating,
	/// while the static fields point only to the newest instances.
	/// </summary>
	protected void InitializeStuff()
	{
		probabilityInapRecomendation = new Resource_Float(0.001f, "probabilityInapRecomendation", "probabilityInapRecomendation", -1000f, 1000f);
		ourInsterestitialProbability = new Resource_Float(0.1f, "ourInsterestitialProbability", "ourInsterestitialProbability", -1000f, 1000f);
		ourInsterestitialProbabilityForAllUsers = new Resource_Float(0.001f, "ourInsterestitialProbabilityForAllUsers", "ourInsterestitialProbabilityForAllUsers", -1000f, 1000f);
		
		driftZone2Probability = new Resource_Float(0f, "driftZone2Probability", "driftZone2Probability", -1000f, 1000f);
		musicOn = new Resource_Bool(true, "musicOn", "musicOn");

		// preffsName and key can differ. Here the value is stored locally as
		// "ResourcesData_summaryInterestitialInverval_" but is looked up in the incoming
		// dictionary as "summary_interestitial_inverval_1.1.9".
		summaryInterestitialInverval = new Resource_Int(3, "summaryInterestitialInverval_", "summary_interestitial_inverval_1.1.9");
		summaryInterestitialStart = new Resource_Int(2, "summaryInterestitialStart_", "summary_interestitial_start_1.1.9");
		
		onStartInterestitialInverval = new Resource_Int(3, "onStartInterestitialInverval_", "on_start_interestitial_inverval");
		onStartInterestitialStart = new Resource_Int(2, "onStartInterestitialStart_", "on_start_interestitial_start");

		intersitialsOrder = new Resource_String("sa", "interstitialsOrder", "interstitials_order");
		
		freemoto = new Resource_Bool(false, "freemoto", "free_moto");
		
		vungleProbability = new Resource_Float(0.05f, "vungleProbability", "vungle", -1000f, 1000f); 
		
		videoAccessChecking = new Resource_Bool(false, "videoAccessChecking", "video_access_checking");

		videoAccessWaitOnLoadTime = new Resource_Float(6.0f, "videoAccessWaitOnLoadTime", "video_access_wait_on_load_time", -1000f, 1000f);
		
		videoAdsOrder = new Resource_String("tavs", "videoAdsOrder", "video_ads_order");		

		secondFreeCashAmount = new Resource_Int(250, "secondFreeCashAmount", "second_free_cash_amount");
		thirdFreeCashAmount = new Resource_Int(100, "thirdFreeCashAmount", "third_free_cash_amount");
		firstFreeCashAmount = new Resource_Int(500, "firstFreeCashAmount", "first_free_cash_amount");
		
		// The local storage name keeps the "firstFreeCash" wording even though the field is
		// freeCashParmA, so changing it would lose saved values.
		freeCashParmA = new Resource_Int(20, "firstFreeCashParmA", "free_cash_parm_a");
		freeCashParmB = new Resource_Int(3, "firstFreeCashParmB", "free_cash_parm_b");
		freeCashParmC = new Resource_Int(31, "firstFreeCashParmC", "free_cash_parm_c");

		truckPrice = new Resource_Int(60000, "truckPrice", "truck_price");
		
		cash_for_unlock_next_season = new Resource_Int(10000, "cashForUnlockNextSeason", "cash_for_unlock_next_season");
		
		unlockNextSeasonInfo = new Resource_Int(60000, "unlockNextSeasonInfo", "unlock_next_season_info");
		
		truckPromotionStartMax = new Resource_Float(18, "truckPromotionStartMax", "truck_promotion_start_max", -1000f, 1000f);
		truckPromotionStartMin = new Resource_Float(12, "truckPromotionStartMin", "truck_promotion_start_min", -1000f, 1000f);
		truckPromotionDuration = new Resource_Int(12, "truckPromotionDuration", "truck_promotion_duration");
		truckPromotionInterval = new Resource_Int(12, "truckPromotionInterval", "truck_promotion_interval");

		moreGamesButtonProbability = new Resource_Float(0.005f, "moreGamesProbability", "upsight_more_games_button_probability", -1000f, 1000f);
		moreGamesButtonMinSession = new Resource_Int(300, "moreGamesMinSession", "upsight_more_games_button_min_session");
		newGameMinSession = new Resource_Int(300, "newGameMinSession", "new_game_min_session");

		levelTimeReductionPow = new Resource_Float(1.3f, "levelTimeReductionPow", "level_time_reduction_pow", -1000f, 1000f);
		levelTimeReductionMul = new Resource_Float(0.2f, "levelTimeReductionMul", "level_time_reduction_mul", -1000f, 1000f);

		// This is the only resource here with tighter bounds: an incoming "50" is clamped to 10
		// and "0" to 0.01.
		scoreScale = new Resource_Float(0.8f, "scoreScale", "score_scale", 0.01f, 10f);
		cashMultiply = new Resource_Float(1f, "cashMultiply", "cash_multiply", -1000f, 1000f);
		cashMultiply2 = new Resource_Float(1f, "cashMultiply2", "cash_multiply_2", -1000f, 1000f);
		
		halloween = new Resource_Bool(false, "halloween", "halloween");
		
		fallbackToInd = new Resource_Bool(true, "fallbackToAind", "fallback_to_aind");
		
		aindInterstitials = new Resource_Bool(true, "aindInterstitials", "aind_interstitials");
	}

	//###########################################################################
	//#integrations
	//###########################################################################
	public class Resource_Bool
	{
		/// <summary>
		/// Holds every Resource_Bool ever constructed, in construction order, and ReadAll iterates
		/// this list.
		/// </summary>
		static public List<Resource_Bool> allResources = new List<Resource_Bool>();
		
		private bool _value;
		public bool value
		{
			get
			{
				if(!inicialized)
				{
					// On the first read, the stored value is loaded with the in-memory default as
					// the fallback. The inicialized flag then stops later reads from touching
					// storage.
					_value = PlayerPrefsX.GetBool(prefix + preffsName, _value);
					inicialized = true;
				}
				return _value;
			}
			set
			{
				_value = value;
				// Writes through to storage immediately and marks the value initialized, so the
				// next read returns this value without reloading it.
				PlayerPrefsX.SetBool(prefix + preffsName, value);
				inicialized = true;
			}
		}
		public string preffsName;
		public string key;
		private bool inicialized;

		public Resource_Bool(bool defaultValue, string preffsName, string key)
		{
			_value = defaultValue;
			this.key = key;
			this.preffsName = preffsName;
			allResources.Add(this);
		}

		private void ReadFromString(Dictionary<string, string> json)
		{
			if(json.ContainsKey(key))
			{
				// Convert.ToBoolean accepts "true" or "False" in any letter case, and turns a null
				// entry into false. Any other string, such as "1", throws a FormatException that
				// escapes ReadAll and leaves the remaining resources unread.
				value = Convert.ToBoolean(json[key]);
			}
		}

		/// <summary>
		/// Resources whose key is missing from the dictionary are left untouched, and nothing is
		/// written to PlayerPrefs for them.
		/// </summary>
		public static void ReadAll(Dictionary<string, string> json)
		{
			foreach(Resource_Bool resource in allResources)
			{
				resource.ReadFromString(json);
			}
		}
	
	}
	
	public class Resource_Int
	{
		static public List<Resource_Int> allResources = new List<Resource_Int>();
		
		/// <summary>
		/// No Resource_Int in InitializeStuff passes bounds, so all use the constructor defaults of
		/// -100000 and 200000. For example, an incoming truck_price of "300000" becomes 200000.
		/// </summary>
		private int max_value;
		private int min_value;
		
		private int _value;
		public int value
		{
			get
			{
				if(!inicialized)
				{
					// Uses the same lazy-load pattern as Resource_Bool: the default set in the
					// constructor is the fallback when nothing is stored.
					_value = PlayerPrefs.GetInt(prefix + preffsName, _value);
					inicialized = true;
				}
				return _value;
			}
			set
			{
				_value = value;
				PlayerPrefs.SetInt(prefix + preffsName, value);
				inicialized = true;
			}
		}
	
		public string preffsName;
		public string key;
		private bool inicialized;

		public Resource_Int(int defaultValue, string preffsName, string key, int min = -100000, int max = 200000)
		{
			_value = defaultValue;
			this.key = key;
			this.preffsName = preffsName;
			max_value = max;
			min_value = min;
			allResources.Add(this);
		}

		private void ReadFromString(Dictionary<string, string> json)
		{
			if(json.ContainsKey(key))
			{
				// Convert.ToInt32 parses with the current culture and turns a null entry into 0. A
				// fractional string such as "2.5" throws a FormatException, which aborts the rest
				// of ReadAll.
				int readedValue = Convert.ToInt32(json[key]);
				// Clamping happens before storage, so an out-of-range incoming value is never
				// saved.
				value = Mathf.Clamp(readedValue, min_value, max_value);
			}
		}

		public static void ReadAll(Dictionary<string, string> json)
		{
			foreach(Resource_Int resource in allResources)
			{
				resource.ReadFromString(json);
			}
		}
	
	}

	public class Resource_Float
	{
		static public List<Resource_Float> allResources = new List<Resource_Float>();
		
		private float max_value;
		private float min_value;
		
		private float _value;
		public float value
		{
			get
			{
				if(!inicialized)
				{
					_value = PlayerPrefs.GetFloat(prefix + preffsName, _value);
					inicialized = true;
				}
				return _value;
			}
			// The setter is protected, so code outside this class, including ResourcesData, cannot
			// assign it. Only ReadFromString changes the value.
			protected set
			{
				_value = value;
				PlayerPrefs.SetFloat(prefix + preffsName, value);
				inicialized = true;
			}
		}

		public string preffsName;
		public string key;
		private bool inicialized;

		public Resource_Float(float defaultValue, string preffsName, string key, float min = -1000, float max = 1000)
		{
			_value = defaultValue;
			this.key = key;
			this.preffsName = preffsName;
			min_value = min;
			max_value = max;
			allResources.Add(this);
		}

		private void ReadFromString(Dictionary<string, string> json)
		{
			if(json.ContainsKey(key))
			{
				// InvariantCulture makes "0.05" parse as 0.05 even on devices whose locale uses a
				// comma as the decimal separator. The result is then clamped; with the default
				// bounds, an incoming vungle value of "2000" becomes 1000.
				float readedValue = Convert.ToSingle(json[key], CultureInfo.InvariantCulture);
				value = Mathf.Clamp(readedValue, min_value, max_value);
			}
		}

		public static void ReadAll(Dictionary<string, string> json)
		{
			foreach(Resource_Float resource in allResources)
			{
				resource.ReadFromString(json);
			}
		}
		
	}
	
	public class Resource_String
	{
		static public List<Resource_String> allResources = new List<Resource_String>();
		
		private string _value;
		public string value
		{
			get
			{
				if(!inicialized)
				{
					// Strings are cached and loaded lazily like the other types, but they have no
					// bounds.
					_value = PlayerPrefs.GetString(prefix + preffsName, _value);
					inicialized = true;
				}
				return _value;
			}
			set
			{
				_value = value;
				PlayerPrefs.SetString(prefix + preffsName, value);
				inicialized = true;
			}
		}
	
		public string preffsName;
		public string key;
		private bool inicialized;

		public Resource_String(string defaultValue, string preffsName, string key)
		{
			_value = defaultValue;
			this.key = key;
			this.preffsName = preffsName;
			allResources.Add(this);
		}

		private void ReadFromString(Dictionary<string, string> json)
		{
			if(json.ContainsKey(key))
			{
				// The incoming string is stored as-is with no validation, so an order value such
				// as "tavs" is replaced by whatever text the dictionary holds.
				value = json[key];
			}
		}

	
		public static void ReadAll(Dictionary<string, string> json)
		{
			foreach(Resource_String resource in allResources)
			{
				resource.ReadFromString(json);
			}
		}
		
	}
}
