/*
 * Checks the level-select scene: level colours driven by unlock prefs, the video shown on first
 * entry to a newly reached level, and the character buttons' labels and equip state. All of this
 * state lives in PlayerPrefs keys, so the helpers reopen the scene and step once to read them
 * afresh.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SelectTests : SceneTest
{
    static readonly Color Green = new Color32(19, 255, 0, 255);

    static nvControl[] OpenSelect()
    {
        Host.Open(Select);
        Host.Step(0.02f);
        return Host.Find<nvControl>();
    }

    static string[] Labels(nvControl[] nv) => nv.Select(n => n._text.text).ToArray();

    /// <summary>
    /// Opens the scene fresh, picks level n (index n-1), and returns the scene name after one step.
    /// The name stays Select when the pick is refused.
    /// </summary>
    static string Pick(int level)
    {
        Host.Open(Select);
        Host.Step(0.02f);
        Host.Find<levelControl>()[level - 1].pick();
        Host.Step(0.02f);
        return Host.SceneName;
    }

    [Fact]
    public void LevelsAreDarkUntilTheLevelBeforeIsUnlocked()
    {
        // With unlock1 set, levels 1 and 2 are white, while level 3 stays black until the level
        // before it is unlocked.
        PlayerPrefs.SetInt("unlock1", 1);
        Host.Open(Select);
        Host.Step(0.02f);
        Assert.Equal(new[] { Color.white, Color.white, Color.black }, Host.Find<levelControl>().Select(l => l._render.color));
    }

    [Fact]
    public void PickingALevelPlaysTheVideoOnlyTheFirstTime()
    {
        Host.AddScene("GamePlay 1", () => { });
        Host.AddScene("GamePlay 2", () => { });
        PlayerPrefs.SetInt("unlock1", 1);
        // Level 3 is refused, and level 2 loads GamePlay 1 and records unlockvd2 without a video
        // because ads are not initialized. After initializing, the first pick of level 3 plays the
        // only video and records unlockvd3, and the repeat pick plays none.
        Assert.Equal("Select", Pick(3));
        Assert.Equal("GamePlay 1", Pick(2));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockvd2"));
        Advertisement.Initialize("test");
        PlayerPrefs.SetInt("unlock2", 1);
        Assert.Equal("GamePlay 2", Pick(3));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockvd3"));
        Assert.Equal("GamePlay 2", Pick(3));
        Assert.Equal("GamePlay 0", Pick(1));
        Assert.Single(Host.Log, l => l.StartsWith("Unity Ads: video"));
    }

    [Fact]
    public void CharacterLabelsFollowWhatIsOwnedEquippedAndOpen()
    {
        var nv = OpenSelect();
        Assert.Equal(new[] { "Equid", "Unlock", "Unlock level 2" }, Labels(nv));
        // The equipped character is tinted green and the others white.
        Assert.Equal(new[] { Green, Color.white, Color.white }, nv.Select(n => n.img.color));
        PlayerPrefs.SetInt("unlocknv1", 1);
        PlayerPrefs.SetInt("slnv", 1);
        // Owning character 1 and selecting it through slnv moves the Equid label to it and
        // activates only the matching player object.
        Assert.Equal(new[] { "Select", "Equid", "Unlock level 2" }, Labels(OpenSelect()));
        Assert.Equal(new[] { false, true, false }, PlayerControl.Instance.nv.Select(n => n.activeSelf));
    }

    [Fact]
    public void ClickingUnlocksAfterAWatchedVideoAndEquips()
    {
        Advertisement.Initialize("test");
        var nv = OpenSelect();
        // The level-locked third character plays no video. A skipped video leaves the second
        // locked, and only a watched one sets unlocknv1 and equips it. The two video lines at the
        // end come from these two clicks.
        nv[2].CLick();
        Host.NextVideo = ShowResult.Skipped;
        nv[1].CLick();
        Assert.Equal(new[] { "Equid", "Unlock", "Unlock level 2" }, Labels(nv));
        nv[1].CLick();
        Assert.Equal(1, PlayerPrefs.GetInt("unlocknv1"));
        Assert.Equal(new[] { "Select", "Equid", "Unlock level 2" }, Labels(nv));
        Assert.Equal(new[] { false, true, false }, PlayerControl.Instance.nv.Select(n => n.activeSelf));
        nv[0].CLick();
        Assert.Equal(new[] { "Equid", "Select", "Unlock level 2" }, Labels(nv));
        nv[1].CLick();
        Assert.Equal(new[] { "Select", "Equid", "Unlock level 2" }, Labels(nv));
        Assert.Equal(2, Host.Log.Count(l => l.StartsWith("Unity Ads: video")));
    }
}
