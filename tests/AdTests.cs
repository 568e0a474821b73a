/*
 * Exercises the advertising layer through the scene host: the splash scene's SDK start and its
 * timed hand-off to the menu, the interstitial control's deferred events, the SDK control's
 * exit-ad flag and start error, and the demo scene's ad wiring. Each test starts from the fresh
 * host and registered scenes set up by the SceneTest constructor. Time only moves when a test
 * calls Host.Run or Host.Step, so deferred callbacks fire exactly where the test advances the
 * clock.
 */
using System.Collections.Generic;
using System.Reflection;
using a.a;
using com.facebook.ads;
using SDK.Api;
using Stubs;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : SceneTest
{
    [Fact]
    public void SplashStartsTheSdkWithItsDefaultsThenLoadsTheMenu()
    {
        Host.Open(Splash);
        // The three settings checked here are the ones counted by the start line in the log.
        Assert.Equal("fb YOUR_FB_PLACEMENT_ID", AdConfig.settings[""]);
        Assert.Equal("admob YOUR_ADMOB_INTERSTITIAL_ID", AdConfig.settings["default"]);
        Assert.Equal("admob YOUR_ADMOB_BANNER_ID", AdConfig.settings["default_banner"]);
        Assert.Contains("SDK: started with 3 ad settings", Host.Log);
        // At 0.6 s the start ad has been shown and the exit ad is loaded, yet the scene is still
        // the splash. The menu appears only after another 0.2 s, so the hand-off lands between 0.6
        // and 0.8 s after opening.
        Host.Run(0.6f);
        Assert.Contains("AdConfig: showed 'start_app'", Host.Log);
        Assert.True(AdConfig.exitLoaded);
        Assert.Equal(Splash, Host.SceneIndex);
        Host.Run(0.2f);
        Assert.Equal(Menu, Host.SceneIndex);
        Assert.Equal("YOUR_UNITY_ADS_GAME_ID", Advertisement.gameId);
        // Six more seconds pass the splash's six-second fallback. A single menu load in the log
        // shows that the fallback does not load the menu a second time once the SDK path has done
        // so.
        Host.Run(6);
        Assert.Single(Host.Log, l => l.StartsWith("Scene 1 loaded"));
    }

    [Fact]
    public void SplashWithoutTheSdkLoadsTheMenuAfterSixSeconds()
    {
        // With the network off the SDK never finishes, so only the fallback can load the menu. The
        // scene is still the splash at 5.9 s, is the menu by 6.1 s, and no start ad was shown.
        Host.NetworkOff = true;
        Host.Open(Splash);
        Host.Run(5.9f);
        Assert.Equal(Splash, Host.SceneIndex);
        Host.Run(0.2f);
        Assert.Equal(Menu, Host.SceneIndex);
        Assert.DoesNotContain(Host.Log, l => l.Contains("start_app"));
    }

    [Fact]
    public void ALateSdkFinishStopsTheSixSecondFallback()
    {
        Host.NetworkOff = true;
        Host.Open(Splash);
        // Finishing the SDK by hand at 5.5 s cancels the fallback due at 6 s. The scene is still
        // the splash at 6.1 s and switches by 6.3 s, 0.6 to 0.8 s after the finish, the same delay
        // as the normal SDK path.
        Host.Run(5.5f);
        One<splControl>().HandleOnFinish(null, null);
        Host.Run(0.6f);
        Assert.Equal(Splash, Host.SceneIndex);
        Host.Run(0.2f);
        Assert.Equal(Menu, Host.SceneIndex);
    }

    [Fact]
    public void InterstitialEventsCarryTheirParamAndError()
    {
        var ads = new InterstitialAdControl();
        var heard = new List<string>();
        ads.AdLoaded += (s, e) => heard.Add("loaded " + e.param + e.error);
        ads.AdDismissed += (s, e) => heard.Add("dismissed " + e.param + e.error);
        ads.AdError += (s, e) => heard.Add("error " + e.param + ": " + e.error);
        ads.setAdListener();
        ads.loadAds("replay_game");
        ads.showAds("replay_game");
        ads.showAds("go_to_menu");
        // Load and show calls queue their events instead of raising them inside the call. One 0.02
        // s step delivers all three in call order, and showing a param that was never loaded gives
        // an error rather than a dismissal.
        Assert.Empty(heard);
        Host.Step(0.02f);
        Assert.Equal(new[] { "loaded replay_game", "dismissed replay_game", "error go_to_menu: no ad loaded" }, heard);
        ads.addDeviceTest("device-1");
        ads.showTest("hello");
        Assert.Equal(new[] { "device-1" }, AdSettings.testDevices);
        Assert.Contains("Toast: hello", Host.Log);
    }

    [Fact]
    public void SdkControlTellsTheExitAdAndTheStartError()
    {
        var sdk = new SDKControl();
        // Loading sets the exit-ad flag and showing clears it, so each load allows one exit ad.
        Assert.False(sdk.isExitAdsLoad());
        sdk.loadExitAds();
        Assert.True(sdk.isExitAdsLoad());
        sdk.showExitAds();
        Assert.False(sdk.isExitAdsLoad());
        int errors = 0;
        sdk.onError += (s, e) => errors++;
        // With the network off, startSDK raises onError once, after a step rather than inside the
        // call.
        Host.NetworkOff = true;
        sdk.startSDK();
        Host.Step(0.02f);
        Assert.Equal(1, errors);
        sdk.exitApp();
        Assert.Equal(1, Host.Quits);
    }

    [Fact]
    public void AdTestSceneShowsBannersLoadsTheGameOverAdAndAnswersBack()
    {
        // The demo scene is registered after the game's four scenes, so it opens as index 4.
        Host.AddScene("Demo", () => new GameObject("Demo").AddComponent<DemoScript>());
        Host.Open(4);
        Host.Step(0.02f);
        var demo = One<DemoScript>();
        // Each ShowBanner call moves the banner to the next position, first 1 and then 2.
        demo.ShowBanner();
        Assert.Equal(1, AdConfig.bannerPosition);
        demo.ShowBanner();
        Assert.Equal(2, AdConfig.bannerPosition);
        // Reflection reads the private interAdControl field and the backing delegate of its
        // AdLoaded event to confirm that the demo subscribed its own HandleAdLoaded.
        var ads = (InterstitialAdControl)typeof(DemoScript).GetField("interAdControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(demo);
        var handlers = (System.Delegate)typeof(InterstitialAdControl).GetField("AdLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ads);
        Assert.Contains(handlers.GetInvocationList(), h => h.Target == demo && h.Method.Name == "HandleAdLoaded");
        var loaded = new List<string>();
        ads.AdLoaded += (s, e) => loaded.Add(e.param);
        demo.gamePlayOnclick();
        Host.Step(0.02f);
        Assert.Equal(new[] { "game_over" }, loaded);
        Assert.Contains("AdConfig: showed 'game_over'", Host.Log);
        // A new SDKControl has no exit ad loaded, so the first Back only logs a toast. After
        // loadExitAds, the second Back shows the exit ad.
        ConstantSdk.sdkControl = new SDKControl();
        Back();
        Assert.Contains("Toast: Khong load dc exit ads", Host.Log);
        ConstantSdk.sdkControl.loadExitAds();
        Back();
        Assert.Contains("AdConfig: exit ad shown", Host.Log);
    }
}
