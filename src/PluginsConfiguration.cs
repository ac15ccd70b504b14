using UnityEngine;
using System.Collections.Generic;

public class PluginsConfiguration : MonoBehaviour 
{
	//#1 application version
	public static readonly string appVersion = "2.1";
	
	#if UNITY_ANDROID
	
	//#2 Google Cloud Messaging Project Number
	public static readonly string gcmProjectNumber = "YOUR_GCM_PROJECT_NUMBER";
	
	//#3 Google Play Public Key. Need it to verify purchases.
	public static readonly string googlePublicKey = 
		"YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
	#endif
		
	//#4 ads networks settings
	public static readonly string InMobiAppID = "YOUR_INMOBI_APP_ID";
	public static readonly string SupersonicAndroidAppID = "YOUR_SUPERSONIC_ANDROID_APP_ID";
	public static readonly string SupersonicAINDAndroidAppId = "YOUR_SUPERSONIC_AIND_ANDROID_APP_ID";
	public static readonly string SupersonicIOSAppID = "YOUR_SUPERSONIC_IOS_APP_ID";
	public static readonly string SupersonicAINDIOSAppID = "YOUR_SUPERSONIC_AIND_IOS_APP_ID";
	
	public static readonly string MobileCoreDevHash = "YOUR_MOBILECORE_DEV_HASH";
	
	
	//#5 analitics analytics settings
	public static readonly string tapStreamSdkSecret = @"YOUR_TAPSTREAM_SDK_SECRET";
	public static readonly string tapStreamAccounName = @"YOUR_TAPSTREAM_ACCOUNT_NAME"; 
	
	// tapjoy
	public static readonly string tapJoyIOSId = @"YOUR_TAPJOY_IOS_ID";
	public static readonly string tapJoyIOSSecret = @"YOUR_TAPJOY_IOS_SECRET";
	public static readonly string tapJoyAndroidId = @"YOUR_TAPJOY_ANDROID_ID";
	public static readonly string tapJoyAndroidSecret = @"YOUR_TAPJOY_ANDROID_SECRET";
	public static readonly string tapJoyAINDAndroidId = @"YOUR_TAPJOY_AIND_ANDROID_ID";
	public static readonly string tapJoyAINDAndroidSecret = @"YOUR_TAPJOY_AIND_ANDROID_SECRET";
	public static readonly string tapJoyAINDIOSId = @"YOUR_TAPJOY_AIND_IOS_ID";
	public static readonly string tapJoyAINDIOSSecret = @"YOUR_TAPJOY_AIND_IOS_SECRET";
	
	// AdMob settings
	public static readonly string adMobAndroidInterstitialId = @"YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
	public static readonly string adMobAndroidAINDInterstitialId = @"YOUR_ADMOB_ANDROID_AIND_INTERSTITIAL_ID";
	public static readonly string adMobIOSInterstitialId = @"YOUR_ADMOB_IOS_INTERSTITIAL_ID";
	public static readonly string adMobIOSAINDInterstitialId = @"YOUR_ADMOB_IOS_AIND_INTERSTITIAL_ID";
	
	//Upsight
	public static readonly string upsightTokenAndroid = @"YOUR_UPSIGHT_ANDROID_TOKEN";
	public static readonly string upsightSecretAndroid = @"YOUR_UPSIGHT_ANDROID_SECRET";
	public static readonly string upsightTokeniOS = @"YOUR_UPSIGHT_IOS_TOKEN";
	public static readonly string upsightSecretiOS = @"YOUR_UPSIGHT_IOS_SECRET";
	
	public enum UpsightPlacements 
	{
		defaultInterstitial,
	}
	
	public static readonly Dictionary<UpsightPlacements, string> upsightPlacements = new Dictionary<UpsightPlacements, string>()
	{
		{UpsightPlacements.defaultInterstitial, "default_intersitial"},  // we have to use small letter because upsight api demand
	};
	
	//flurry
	public static readonly string flurryAndroidId = @"YOUR_FLURRY_ANDROID_ID";
	public static readonly string flurryiOSId = @"YOUR_FLURRY_IOS_ID";
	
	//video
	public static readonly string vungleAndroidAppId = @"YOUR_VUNGLE_ANDROID_APP_ID";
	public static readonly string vungleiOSAppId = @"YOUR_VUNGLE_IOS_APP_ID";
	public static readonly string adColonyAppId = @"YOUR_ADCOLONY_APP_ID";
	
	public enum VideoAdsZones 
	{
		defaultZone,
	}
	
	public static readonly Dictionary<VideoAdsZones, string> adColonyZones = new Dictionary<VideoAdsZones, string>()
	{
		{VideoAdsZones.defaultZone, "YOUR_ADCOLONY_ZONE_ID"},
	};
	
	// Chartboost
	public static readonly string chartboostAndroidAppId = "YOUR_CHARTBOOST_ANDROID_APP_ID";
	public static readonly string chartboostAndroidAppSignature = "YOUR_CHARTBOOST_ANDROID_APP_SIGNATURE";
	public static readonly string chartboostiOSAppId = "YOUR_CHARTBOOST_IOS_APP_ID";
	public static readonly string chartboostiOSAppSignature = "YOUR_CHARTBOOST_IOS_APP_SIGNATURE";
	
	//leaderboards
	public enum Leaderboards
	{
		totalScore = 1001,
		zone_I = 1,
		factory_I = 2,
		zone_II = 3,
		factory_II = 4,
		zone_III = 5,
		zone_IV = 6,
		airport_I = 7,
		storm_drains_I = 8,
		storm_drains_II = 9,
		airport_II = 10,
		harbour_I = 11,
		none = 999,
	}
	
	public static readonly Dictionary<Leaderboards, string> googleLeaderboards = new Dictionary<Leaderboards, string>()
	{
		{Leaderboards.totalScore, "CgkIkN7OgNoYEAIQDw"},
		{Leaderboards.zone_I, "CgkIkN7OgNoYEAIQEQ"},
		{Leaderboards.factory_I, "CgkIkN7OgNoYEAIQEg"},
		{Leaderboards.zone_II, "CgkIkN7OgNoYEAIQEw"},
		{Leaderboards.factory_II, "CgkIkN7OgNoYEAIQFA"},
		{Leaderboards.zone_III, "CgkIkN7OgNoYEAIQFQ"},
		{Leaderboards.zone_IV, "CgkIkN7OgNoYEAIQFg"},
		{Leaderboards.airport_I, "CgkIkN7OgNoYEAIQFw"},
		{Leaderboards.storm_drains_I, "CgkIkN7OgNoYEAIQGA"},
		{Leaderboards.storm_drains_II, "CgkIkN7OgNoYEAIQGQ"},
		{Leaderboards.airport_II, "CgkIkN7OgNoYEAIQKQ"},
		{Leaderboards.harbour_I, "CgkIkN7OgNoYEAIQKg"},
	};
	
	//achievements
	public enum Achievements
	{
		finishTutorial,
		unlock2ndSeason,
		get1Star,
		get2Stars,
		get3Stars,
		drift45,
		drift60,
		drift90,
		drift120,
		new_car,
		truck,
		selfie,
		social,
		share_score,
		visitShop,
		visitGarage,
		driftAddicted,
		earnCash,
		earnBulletTime,
		earnExtraTime,
	}
	
	public static readonly Dictionary<Achievements, string> googleAchievements = new Dictionary<Achievements, string>()
	{
		{Achievements.finishTutorial, "CgkIkN7OgNoYEAIQCg"},
		{Achievements.unlock2ndSeason, "CgkIkN7OgNoYEAIQCw"},
		{Achievements.get1Star, "CgkIkN7OgNoYEAIQDA"},
		{Achievements.get2Stars, "CgkIkN7OgNoYEAIQDQ"},
		{Achievements.get3Stars, "CgkIkN7OgNoYEAIQDg"},
		{Achievements.drift45, "CgkIkN7OgNoYEAIQGg"},
		{Achievements.drift60, "CgkIkN7OgNoYEAIQGw"},
		{Achievements.drift90, "CgkIkN7OgNoYEAIQHA"},
		{Achievements.drift120, "CgkIkN7OgNoYEAIQHQ"},
		{Achievements.selfie, "CgkIkN7OgNoYEAIQHg"},
		{Achievements.share_score, "CgkIkN7OgNoYEAIQHw"},
		{Achievements.social, "CgkIkN7OgNoYEAIQIA"},
		{Achievements.driftAddicted, "CgkIkN7OgNoYEAIQIQ"},
		{Achievements.new_car, "CgkIkN7OgNoYEAIQIg"},
		{Achievements.truck, "CgkIkN7OgNoYEAIQIw"},
		{Achievements.visitShop, "CgkIkN7OgNoYEAIQJA"},
		{Achievements.visitGarage, "CgkIkN7OgNoYEAIQJQ"},
		{Achievements.earnCash, "CgkIkN7OgNoYEAIQJg"},
		{Achievements.earnExtraTime, "CgkIkN7OgNoYEAIQJw"},
		{Achievements.earnBulletTime, "CgkIkN7OgNoYEAIQKA"},
	};
	
	
	//############################################
	//#period
	//############################################
	//leaderboard settings
	public static readonly Dictionary<Leaderboards, string> gameCenterLeaderboards = new Dictionary<Leaderboards, string>()
	{
		{Leaderboards.totalScore, @"com.ai.driftzone.total_score_new"},
		{Leaderboards.zone_I, @"com.ai.driftzone.zoneI_score"},
		{Leaderboards.factory_I, @"com.ai.driftzone.factoryI_score"},
		{Leaderboards.zone_II, @"com.ai.driftzone.zoneII_score"},
		{Leaderboards.factory_II, @"com.ai.driftzone.factoryII_score"},
		{Leaderboards.zone_III, @"com.ai.driftzone.zoneIII_score"},
		{Leaderboards.zone_IV, @"com.ai.driftzone.zoneIV_score"},
		{Leaderboards.airport_I, @"com.ai.driftzone.airportI_score"},
		{Leaderboards.storm_drains_I, @"com.ai.driftzone.storm_drainsI_score"},
		{Leaderboards.storm_drains_II, @"com.ai.driftzone.storm_drainsII_score"},
		{Leaderboards.airport_II, @"com.ai.driftzone.airportII_score"},
		{Leaderboards.harbour_I, @"com.ai.driftzone.harbourI_score"},
	};
	
	//achievements settings
	public static readonly Dictionary<Achievements, string> gameCenterAchievements = new Dictionary<Achievements, string>()
	{
		{Achievements.finishTutorial, @"com.ai.driftzone.finish_tutorial"},
		{Achievements.unlock2ndSeason, @"com.ai.driftzone.unlock_2nd_season"},
		{Achievements.get1Star, @"com.ai.driftzone.get_1_star"},
		{Achievements.get2Stars, @"com.ai.driftzone.get_2_stars"},
		{Achievements.get3Stars, @"com.ai.driftzone.get_3_stars"},
		{Achievements.drift45, @"com.ai.driftzone.drift_45"},
		{Achievements.drift60, @"com.ai.driftzone.drift_60"},
		{Achievements.drift90, @"com.ai.driftzone.drift_90"},
		{Achievements.drift120, @"com.ai.driftzone.drift_120"},
		{Achievements.selfie, @"com.ai.driftzone.selfie"},
		{Achievements.share_score, @"com.ai.driftzone.share_score"},
		{Achievements.social, @"com.ai.driftzone.social"},
		{Achievements.driftAddicted, "com.ai.driftzone.drift_addicted"},
		{Achievements.new_car, @"com.ai.driftzone.new_car"},
		{Achievements.truck, @"com.ai.driftzone.truck"},
		{Achievements.visitShop, @"com.ai.driftzone.visit_shop"},
		{Achievements.visitGarage, @"com.ai.driftzone.visit_garage"},
		{Achievements.earnCash, @"com.ai.driftzone.earn_cash"},
		{Achievements.earnExtraTime, @"com.ai.driftzone.earn_extra_time"},
		{Achievements.earnBulletTime, @"com.ai.driftzone.earn_bullet_time"},
	};
}
