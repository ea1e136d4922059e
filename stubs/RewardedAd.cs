// Stand-in for the rewarded-ad SDK that sits on the GamePlayCSJManager object, which can't be had
// here (an ad service): each time GameAdsManager.ShowAds enables the object, the ad counts as
// fully watched and the reward is granted at once.
using UnityEngine;

public class RewardedAd : MonoBehaviour
{
    void OnEnable()
    {
        GameAdsManager.GetReward();
    }
}
