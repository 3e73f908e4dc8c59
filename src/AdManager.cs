using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

/// <summary>
/// Holds one banner, one interstitial and the shared rewarded video instance, and maps a granted
/// reward to a booster.
/// </summary>
public class AdManager : MonoBehaviour {

	[Header("Banner ID")]
	public string BannerId;
	private BannerView bannerViewVar;

	[Header("Interstitial ID")]
	public string InterstitialId;
	private InterstitialAd interstitial;

    [Header("Reward Video ID")]
    public string rewardVideoId;
    private int itemIDset;
    private int reward;
    private int counter; // I'm going to handle maybe up to 3 failed attempts (rarely)

    private RewardBasedVideoAd rewardVideo;

    [Header(" Managers ")]
    public Boosters_Manager BM;

    // Use this for initialization
    void Start () {

        counter = 0;

        rewardVideo = RewardBasedVideoAd.Instance;

        RequestRewardVideo();

        bannerViewVar = new BannerView(BannerId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerViewVar.LoadAd(request);
        bannerViewVar.Show();
        // The interstitial is created here but not loaded; the first ShowInterstitial call, after
        // 60 seconds, requests it, so that first call never shows an ad.
        interstitial = new InterstitialAd(InterstitialId);

        // Inquire for interstitial
        InvokeRepeating("ShowInterstitial", 60f, 180f);



    }

    // ###############  INTERSTITIAL AD  ##########################################

    public void LoadInterstitial()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Runs every 180 seconds; if nothing is loaded it only requests one, so an ad shows at the
    /// next tick at the earliest.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
        }

    }

	// Update is called once per frame
	void Update () {

    }

    // #################### REWARD - VIDEO #########################################

    public void RequestRewardVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardVideo.LoadAd(request, rewardVideoId);
    }

    /// <summary>
    /// Stores the item and extra value in fields so the retry coroutine and the reward handler can
    /// read them after this call returns.
    /// </summary>
    public void ShowRewardVideo(int itemID, int otherInfo)
    {

        itemIDset = itemID;
        reward = otherInfo;
        if (rewardVideo.IsLoaded())
        {
            rewardVideo.Show();
            // The shared instance keeps its handlers, so each is removed before it is added: a
            // later reward runs it once. OnDestroy removes them with this manager.
            rewardVideo.OnAdRewarded -= RewardVideo_OnAdRewarded;
            rewardVideo.OnAdRewarded += RewardVideo_OnAdRewarded;
            rewardVideo.OnAdClosed -= RewardVideo_OnAdClosed;
            rewardVideo.OnAdClosed += RewardVideo_OnAdClosed;
        }
        else
        {
            // counter counts retries through WaitAndShowAd; after three it falls through to a
            // fresh request instead of another delayed retry.
            if (counter < 3)
            {
                // In case the request failed, wait a little and try showing it again
                StartCoroutine("WaitAndShowAd");
            } else
            {
                // Fallback here, request a new video and start counting again
                RequestRewardVideo();
                counter = 0;

                // Shows at once only if the new request has already loaded; otherwise the retries
                // end here, and the next booster click starts them again.
                if (rewardVideo.IsLoaded())
                {
                    ShowRewardVideo(itemIDset, reward);
                }

            }
        }
    }

    private void RewardVideo_OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        RequestRewardVideo();
    }

    private void RewardVideo_OnAdClosed(object sender, System.EventArgs e)
    {
        RequestRewardVideo();
    }

    private void RewardVideo_OnAdRewarded(object sender, Reward e)
    {
        // A granted reward resets the retry count so the next show starts with three delayed
        // attempts.
        counter = 0;

        // this are the methods that will trigger once the reward video is closed after giving it
        // the item here should be a token which can be actual money spent or a number pointing out which item was to be bought
        switch (itemIDset)
        {
            // Each booster starts through its Activate method, which runs its timer and clears it.
            case 1:
                // Ten Tap is to be actiated
                BM.ActivateTenTap();
                RequestRewardVideo();
                break;
            case 2:
                // Doble Balls is to be actiated
                BM.ActivateDoubleBalls();

                RequestRewardVideo();
                break;
            case 3:
                BM.ActivateDoubleRevenue();

                RequestRewardVideo();
                break;
            default:
                break;
        }
    }

    IEnumerator RequestVideo()
    {
        yield return new WaitForSeconds(2);
        RequestRewardVideo();

        yield return null;
    }

    /// <summary>
    /// Waits half a second, retries the show, then counts the attempt; the count goes up after the
    /// retry call returns.
    /// </summary>
    IEnumerator WaitAndShowAd()
    {
        yield return new WaitForSeconds(0.5f);
        ShowRewardVideo(itemIDset, reward);
        counter++;

        yield return null;
    }

    private void OnDestroy()
    {
        rewardVideo.OnAdRewarded -= RewardVideo_OnAdRewarded;
        rewardVideo.OnAdClosed -= RewardVideo_OnAdClosed;
    }

    // ############################################################ BANNER ###########
    public void ShowBanner()
    {
        bannerViewVar.Show();
    }

    public void HideBanner()
    {
        bannerViewVar.Hide();
    }



}
