/*
 * Defines the kinds of external request (purchases, ads, scores, social, quit) and the two ways an
 * ad display interval can be counted.
 */
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE {
	InAppConsumable,
	InAppNonConsumable,
	
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Show_FullScreen_Ads,
	
	Hide_Banner_Ads,
	Hide_FullScreen_Ads,
	
	Send_Score,
	Send_Achievement,
	Send_Flurry,
	Show_Score,
	Show_Achievement,
	RateApplication,
	ShowPopup,
	
	Facebook,
	Twitter,
	MoreGames,
	ApplicationQuit,
};

public enum eADS_DISPLAY_INTERVAL_TYPE {
	TimeDelay,
	Counter,
};
