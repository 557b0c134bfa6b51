/*
 * Drives the splash, store and title scenes through a Play session by tapping named objects,
 * advancing time and pressing back. It then checks both the log lines the session captured and
 * static unlock fields on the game's script classes. A purchase goes through only when
 * UnityPurchasing.ApproveNextPayment is called just before its tap; otherwise it is logged as
 * declined. Scene changes are read from Engine.sceneName.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The splash, the store and the title screen.</summary>
public class StoreTests
{
    [Fact]
    public void SplashStartsTheAdsAndTheStoreThenShowsTheTitleAfterFiveSeconds()
    {
        using (Play game = new Play("Logo_Scene"))
        {
            Assert.True(game.Logged("Ads SDK started"));
            Assert.True(game.Logged("OnInitialized: PASS"));
            // The two waits bracket the switch: at 4.8 s the logo is still showing, and at 5.1 s
            // in total the title has loaded.
            game.Wait(4.8f);
            Assert.Equal("Logo_Scene", Engine.sceneName);
            game.Wait(0.3f);
            Assert.Equal("Title_Scene", Engine.sceneName);
        }
    }

    [Fact]
    public void StoreStartUpWithoutReceiptsLeavesEveryUnlockOff()
    {
        using (Play game = new Play("Logo_Scene"))
        {
            Assert.True(game.Logged("NO bubbleup from logo screen"));
            Assert.True(game.Logged("have ads from logo screen"));
            Assert.False(potato_script.bubbleEnabled);
            // With no double-chance purchase the roll range is 34; the paid test shows it falling
            // to 17.
            Assert.Equal(34, mysteryBox_script.randomRollMax);
            Assert.False(adObject_script.noAdsEnabled);
            Assert.False(potato_script.noAdsEnabled);
        }
    }

    [Fact]
    public void UnpaidPurchasesAreLoggedAsFailedAndUnlockNothing()
    {
        using (Play game = new Play("IAP_Scene"))
        {
            game.TapOn("bubbleUp");
            game.TapOn("doubleUp");
            game.TapOn("noAds");
            Assert.True(game.Logged("Purchasing product asychronously: 'bubble.up_01'"));
            // Each failure reports PaymentDeclined because no ApproveNextPayment call came before
            // these taps.
            Assert.True(game.Logged("OnPurchaseFailed: FAIL. Product: 'bubble.up_01', PurchaseFailureReason: PaymentDeclined"));
            Assert.True(game.Logged("OnPurchaseFailed: FAIL. Product: 'double.up_01', PurchaseFailureReason: PaymentDeclined"));
            Assert.True(game.Logged("OnPurchaseFailed: FAIL. Product: 'no.ads_01', PurchaseFailureReason: PaymentDeclined"));
            Assert.False(potato_script.bubbleEnabled);
            Assert.Equal(34, mysteryBox_script.randomRollMax);
            Assert.False(potato_script.noAdsEnabled);
        }
    }

    [Fact]
    public void PaidPurchasesUnlockTheBubbleTheDoubleChanceAndNoAds()
    {
        using (Play game = new Play("IAP_Scene"))
        {
            // One approval covers one tap, so it is repeated before every purchase below.
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("bubbleUp");
            Assert.True(potato_script.bubbleEnabled);
            // Buying the bubble leaves the roll range alone; only doubleUp changes it.
            Assert.Equal(34, mysteryBox_script.randomRollMax);
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("doubleUp");
            // Here 34 is halved to 17, while no-ads stays off until its own purchase.
            Assert.Equal(17, mysteryBox_script.randomRollMax);
            Assert.False(adObject_script.noAdsEnabled);
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("noAds");
            Assert.True(adObject_script.noAdsEnabled);
            Assert.True(potato_script.noAdsEnabled);
            Assert.True(game.Logged("Unlocked no ads gameplay!"));
        }
    }

    [Fact]
    public void RestoringOnAndroidIsLoggedAsNotSupported()
    {
        using (Play game = new Play("IAP_Scene"))
        {
            game.TapOn("restorePurchase");
            Assert.True(game.Logged("RestorePurchases FAIL. Not supported on this platform. Current = Android"));
        }
    }

    [Fact]
    public void StoreBackButtonAndBackKeyReturnToTheTitle()
    {
        using (Play game = new Play("IAP_Scene"))
        {
            game.TapOn("iapBackButton");
            Assert.Equal("Title_Scene", Engine.sceneName);
            // The back key is tested after reloading the store, with 0.1 s given to the new scene
            // before Back is sent.
            Engine.LoadScene("IAP_Scene");
            game.Wait(0.1f);
            game.Back();
            Assert.Equal("Title_Scene", Engine.sceneName);
        }
    }

    [Fact]
    public void TitleLaysOutItsButtonsAndShowsTheBannerUntilNoAdsIsBought()
    {
        using (Play game = new Play("Logo_Scene"))
        {
            game.Wait(5.1f);
            Assert.Equal(new Vector3(0, -3.75f, -1), game.At("leaderboardButton"));
            // Expected x is -5.625 / 4 = -1.40625 and expected scale is 5.625 * 0.25 = 1.40625,
            // both compared to 3 decimal places.
            Assert.Equal(-5.625f / 4, game.At("storeButton").x, 3);
            Assert.Equal(5.625f * 0.25f, game.Get("storeButton").transform.localScale.x, 3);
            Assert.True(game.Logged("Banner shown"));
            Assert.NotNull(adObject_script.bannerAd);

            Engine.LoadScene("IAP_Scene");
            game.Wait(0.1f);
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("noAds");
            Assert.True(game.Logged("Banner destroyed"));
            Assert.Null(adObject_script.bannerAd);

            // The banner was logged as shown at the start, so clearing the log keeps that earlier
            // line from failing the final check.
            game.Log.Clear();
            game.TapOn("iapBackButton");
            game.Wait(0.1f);
            Assert.Equal("Title_Scene", Engine.sceneName);
            Assert.False(game.Logged("Banner shown"));
        }
    }
}
