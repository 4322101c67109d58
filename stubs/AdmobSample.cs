// Stand-in for the AdMob ad service, which can't be had here: it shows no ads, it keeps and prints what is asked of it.
using System;
using UnityEngine;

public class AdmobSample : MonoBehaviour
{
    public bool bannerShown, interstitialLoaded;
    public int interstitialsShown;

    public void RequestBanner()
    {
        bannerShown = true;
        Console.WriteLine("ads: banner shown");
    }

    public void RequestInterstitial()
    {
        interstitialLoaded = true;
        Console.WriteLine("ads: interstitial loaded");
    }

    public void ShowInterstitial()
    {
        if (!interstitialLoaded)
        {
            Console.WriteLine("ads: no interstitial loaded, none shown");
            return;
        }
        interstitialLoaded = false;
        interstitialsShown++;
        Console.WriteLine("ads: interstitial shown");
    }
}
