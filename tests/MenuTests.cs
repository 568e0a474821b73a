/*
 * Covers the menu scene: banner and exit-ad handling on Back, the loading screen's wait before the
 * next scene, the rate and quit links, the vertical and horizontal more-games lists, and the
 * random quit panel. Store links are checked as the fixed prefix plus a package name. Back presses
 * Escape and steps once, so each Back is handled within a single frame.
 */
using System.Linq;
using a.a;
using Stubs;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    const string Store = "https://play.google.com/store/apps/details?id=";

    [Fact]
    public void MenuShowsTheBannerAndBackTakesTheExitAdThenThePanelThenQuits()
    {
        Host.Open(Splash);
        Host.Run(1);
        // Reaching the menu from the splash first hides the banner and then shows it at position
        // 2, with no other banner lines.
        Assert.Equal(new[] { "AdConfig: banner hidden", "AdConfig: banner shown at 2" }, Host.Log.Where(l => l.Contains("AdConfig: banner")));
        Assert.True(AdConfig.bannerShown);
        // Successive Backs go in order: the exit ad, then the quit panel opens and closes, and
        // once the panel reference is cleared, Back quits the app.
        Back();
        Assert.Contains("AdConfig: exit ad shown", Host.Log);
        var menu = One<MenuDemoControl>();
        Back();
        Assert.True(menu.MoreGameQuit.activeSelf);
        Back();
        Assert.False(menu.MoreGameQuit.activeSelf);
        menu.MoreGameQuit = null;
        Back();
        Assert.Equal(1, Host.Quits);
    }

    [Fact]
    public void PlayShowsTheLoadingScreenWithTimeFrozenAndTheNextSceneRestoresIt()
    {
        Host.Open(Menu);
        Host.Step(0.02f);
        One<MenuDemoControl>().Play();
        var loading = One<LoadingScenesControll>();
        Assert.True(loading.gameObject.activeSelf);
        // Play turns on the loading screen aimed at Select and freezes time. The switch still
        // happens between 4.9 and 5.1 s with timeScale at 0, so the wait uses unscaled time, and
        // Select sets timeScale back to 1 on its first step.
        Assert.Equal("Select", loading.NextScenes);
        Assert.Equal(0, Time.timeScale);
        Host.Run(4.9f);
        Assert.Equal(Menu, Host.SceneIndex);
        Host.Run(0.2f);
        Assert.Equal(Select, Host.SceneIndex);
        Host.Step(0.02f);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void PlayWithoutALoadingScreenRateAndQuit()
    {
        Host.Open(Menu);
        var menu = One<MenuDemoControl>();
        menu.Rate();
        menu.qqq();
        Assert.Equal(new[] { Store + "com.example.mygame" }, Host.OpenedUrls);
        Assert.Equal(1, Host.Quits);
        // Without a loading screen, Play loads Select directly on the next step.
        menu._loading = null;
        menu.Play();
        Host.Step(0.02f);
        Assert.Equal(Select, Host.SceneIndex);
    }

    [Fact]
    public void LoadingScreenAsksOnceFiveUnscaledSecondsAfterEachEnable()
    {
        Host.Open(Menu);
        var loading = One<LoadingScenesControll>();
        // An unregistered scene name logs a single load failure even though seven seconds pass, so
        // the wait fires once per enable. Disabling and re-enabling restarts the five-second wait
        // with the valid name.
        loading.NextScenes = "Nowhere";
        Time.timeScale = 0;
        loading.gameObject.SetActive(true);
        Host.Run(7);
        loading.NextScenes = "Select";
        loading.gameObject.SetActive(false);
        loading.gameObject.SetActive(true);
        Host.Run(4.9f);
        Assert.Single(Host.Log, l => l.Contains("couldn't be loaded"));
        Assert.Equal(Menu, Host.SceneIndex);
        Host.Run(0.2f);
        Assert.Equal(Select, Host.SceneIndex);
    }

    [Fact]
    public void VerticalListLaysOutOneRingingIconPerEntry()
    {
        Host.Open(Menu);
        Host.Step(0.02f);
        var list = One<Type1Control>();
        var items = Host.Find<itemMoreGame>();
        // The content grows to 740 along y and item 0 sits low at y -590. The horizontal test
        // below expects the same numbers with the axes swapped.
        Assert.Equal(new Vector2(0, 740), list._rectContent.sizeDelta);
        Assert.All(items, i => Assert.Same(list._rectContent, i.transform.parent));
        Assert.Equal(new Vector3(120, -590, 0), items[0]._rect.localPosition);
        Assert.Equal(list.ObjProfile.Select(o => o._sprite), items.Select(i => i._img.sprite));
        // Every icon has played idle by 0.7 s and rung by 2.1 s. ClickMe opens the store page for
        // that entry's package.
        Host.Run(0.7f);
        Assert.All(items, i => Assert.Equal(new[] { "idle" }, i._ani.played));
        Host.Run(1.4f);
        Assert.All(items, i => Assert.Equal(new[] { "idle", "rung" }, i._ani.played));
        items[1].ClickMe();
        Assert.Equal(new[] { Store + "com.example.game1" }, Host.OpenedUrls);
    }

    [Fact]
    public void HorizontalListPutsItemZeroRightmost()
    {
        // The horizontal list is built by hand with a 600 by 240 view, 200-unit items and 20-unit
        // gaps, then opened as scene 4.
        Host.AddScene("List", () =>
        {
            var list = new GameObject("List").AddComponent<Type2Control>();
            list._rect = list.gameObject.AddComponent<RectTransform>();
            list._rectContent = new GameObject("Content").AddComponent<RectTransform>();
            list.SizeScrollView = new Vector2(600, 240);
            list.sizeObj = new Vector2(200, 200);
            list.distanceObj = new Vector2(20, 20);
            list.ObjProfile = Enumerable.Range(0, 3).Select(i => new Obj1 { _package = "p" + i }).ToArray();
            list.ObjMore = Game.MoreGameItem();
        });
        Host.Open(4);
        Host.Step(0.02f);
        // Content width 740 and item 0 at (590, -120) mirror the vertical list's numbers, which
        // puts item 0 at the far right.
        Assert.Equal(new Vector2(740, 0), One<Type2Control>()._rectContent.sizeDelta);
        Assert.Equal(new Vector3(590, -120, 0), Host.Find<itemMoreGame>()[0]._rect.localPosition);
    }

    [Fact]
    public void QuitPanelShowsOneEntryAtRandom()
    {
        Host.Open(Menu);
        var quit = One<Type3Control>();
        // Ten entries with distinct sprites let the test tell which entry was picked by matching
        // the shown sprite. Clicking opens that entry's package, and Close quits the app.
        quit.ObjProfile = Enumerable.Range(0, 10).Select(i => new Obj2 { _package = "p" + i, _sprite = new Sprite() }).ToArray();
        quit.gameObject.SetActive(true);
        Host.Step(0.02f);
        var item = Host.Find<itemMoreGame>().Single(i => i.transform.parent == quit.transform);
        var entry = quit.ObjProfile.Single(o => o._sprite == item._img.sprite);
        quit.ClickMe();
        Assert.Equal(new[] { Store + entry._package }, Host.OpenedUrls);
        quit.Close();
        Assert.Equal(1, Host.Quits);
    }
}
