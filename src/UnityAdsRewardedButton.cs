using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The continue button of the fail screen: plays a rewarded video, and rewarded is set only when
/// it was watched to the end. GamePoint handles and clears it.
/// </summary>
public class UnityAdsRewardedButton : MonoBehaviour {
	public static bool rewarded;
	public void ShowRewardedAd () {
		if (Advertisement.IsReady("rewardedVideo"))
		{
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);
		}
	}
	void HandleShowResult (ShowResult result) {
		if (result == ShowResult.Finished)
		{
			rewarded = true;
		}
	}
}
