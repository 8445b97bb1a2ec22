/*
 * Shows video or interstitial ads in response to static request flags that other scripts set, such
 * as evacuation's reclam_on_hard. Start registers the interstitial and AdColony callbacks and
 * clears three of the flags. Each Update serves any raised flag at most once and then lowers it,
 * so a request made while no video is available is dropped rather than queued.
 */
using UnityEngine;

public class rotator_reclam : MonoBehaviour {
	
	
	public static bool reclam_on_easy;
	public static bool reclam_on_hard;
	public static bool reclam_video_on;
	
	public static bool reclam_money_on;
	public static bool reclam_briliant_on;
	int random_reclam;
	
	
		public string appVersion = "0.12";
        public string appId=string.Empty;
		public string zoneString=string.Empty;
        
		
		public static bool reclam;
	
		
	
    void Start () {
	
		AdmobVNTIS_Interstitial interstitial=AdmobVNTIS_Interstitial._get();
		
			if(interstitial!=null){
				interstitial.OnAdOpened+= callThisMethodWhenAdOpened;
			}
		
		// The zone id must be set before Configure, since Configure and every availability check
		// below use zoneString.
		ConfigureZoneString();
		AdColony.Configure( appVersion, appId, new string[]{ zoneString } );
		AdColony.OnAdAvailabilityChange = OnAdAvailabilityChange;
		
		
		reclam_on_easy=false;
		reclam_on_hard=false;
		reclam_video_on=false;
	}
		
		public void ConfigureZoneString()
		{
			 appId = "YOUR_ADCOLONY_APP_ID";
				zoneString="YOUR_ADCOLONY_ZONE_ID";
		}
		
		
		/// <summary>
		/// Any availability change for another zone resets reclam to false, even if this zone still
		/// has a video.
		/// </summary>
		public void OnAdAvailabilityChange(bool available, string zoneIdChanged) 
		{
			if(available && zoneString == zoneIdChanged)
			{
				reclam = true;
			}
			else
			{
				reclam=false;
			}
		}
		
	// Update is called once per frame
	void Update () {
	
		if(reclam_on_easy)
		{
			// Random.Range(0, 5) gives 0 to 4: 1 tries an AdColony video, 2 or 3 shows an
			// interstitial, and 0 or 4 shows nothing.
			random_reclam=Random.Range(0, 5);
			Debug.Log(random_reclam);
			
			if(random_reclam==1)//AdCOLONY
			{
				 if(AdColony.IsVideoAvailable(zoneString))
				 	{
    					AdColony.ShowVideoAd( zoneString);
    				}
					else
					{
					}
				
			}
			else
			{
			}
			
			if(random_reclam==2)//Admob
			{
				AdmobVNTIS_Interstitial._showInterstitialImmediately();//Show Admob banner
			}
			else
			{}
			
			if(random_reclam==3)//Admob
			{
				AdmobVNTIS_Interstitial._showInterstitialImmediately();//Show Admob banner
			}
			else
			{}
			
		
			if(random_reclam==5)//Admob
			{
				AdmobVNTIS_Interstitial._showInterstitialImmediately();//Show Admob banner
			}
			else
			{}
			
			reclam_on_easy=false;
		}
		
		if(reclam_on_hard)
		{
			// Here the range is 0 to 2, so one roll in three tries a video and one in three shows
			// an interstitial.
			random_reclam=Random.Range(0, 3);
			if(random_reclam==1)//AdCOLONY
			{
				 if(AdColony.IsVideoAvailable(zoneString))
				 	{
    					AdColony.ShowVideoAd( zoneString);
    				}
					else
					{
					}
				
			}
			else
			{
			}
			
			if(random_reclam==2)//Admob
			{
				AdmobVNTIS_Interstitial._showInterstitialImmediately();//Show Admob banner
			}
			else
			{}
			
		
			reclam_on_hard=false;
		}
		
		
		if(reclam_video_on)
		{
			if(AdColony.IsVideoAvailable(zoneString))//AdCOLONY
				 	{
    					AdColony.ShowVideoAd( zoneString);
    				}
			else
			{
			}
			
			reclam_video_on=false;
		}
			
			if(reclam_money_on)
		{
			if(AdColony.IsVideoAvailable(zoneString))//AdCOLONY
				 	{
    					AdColony.ShowVideoAd( zoneString);
						// The 300 bonus is added right after ShowVideoAd is called, and only when
						// a video was available at that moment.
						money.money1=money.money1+300.0f;
    				}
			else
			{
			}
			
			reclam_money_on=false;
		}
			
			
			if(reclam_briliant_on)
		{
			if(AdColony.IsVideoAvailable(zoneString))//AdCOLONY
				 	{
    					AdColony.ShowVideoAd( zoneString);
						money.crystal1=money.crystal1+1.0f;
    				}
			else
			{
			}
			
			reclam_briliant_on=false;
		}
		
		
		
		
	}
	
	void callThisMethodWhenAdOpened(){		
	}		
}
