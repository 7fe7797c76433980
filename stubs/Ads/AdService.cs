// Stand-in for the ad service (outside code): a rewarded ad is always reported as watched at once.
using System;
using UnityEngine;

public static class AdService {
    public static void ShowRewardedAd(Action onWatched) {
        Debug.Log("Ad: rewarded ad watched");
        onWatched();
    }
}
