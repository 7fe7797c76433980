/*
 * Scene tests for the level select screen and the help screen, driven through Host.Load, Host.Tap
 * and EngineLoop timing. Unlock flags, star counts, user levels and the game mode are set before
 * loading, and they decide which icons are locked, how stars look and which page opens. They also
 * cover header tabs, arrow buttons and page-hint dots staying in step with the current page, and
 * the window tween. Tapping a level writes the chosen level into user data and loads a game scene
 * picked by mode.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UITween_OldVersion;
using Xunit;

public class LevelSelectTests : ScreenTest
{
    /// <summary>
    /// Returns the LevelIcon on the level clone with index n, using Get's "#n" suffix.
    /// </summary>
    static LevelIcon Icon(int n) { return Get<LevelIcon>("Level(Clone)#" + n); }

    /// <summary>
    /// A header counts as highlighted when its highlight object is active.
    /// </summary>
    static bool Highlit(int header) { return Get<LevelPage>("Header(Clone)#" + header).highlight.activeSelf; }

    /// <summary>
    /// The third mode uses the ThirdLevelSelect root, so callers pass it to check that window's
    /// arrows.
    /// </summary>
    static void Arrows(bool prev, bool next, string select = "LevelSelect")
    {
        Assert.Equal(prev, Get<Button>(select + "/PrevPage").interactable);
        Assert.Equal(next, Get<Button>(select + "/NextPage").interactable);
    }

    [Fact]
    public void OpensWithLevelsOfMode()
    {
        // Level 5 is unlocked directly with 2 stars, while level 4 stays locked. Level 3 is still
        // unlocked, so unlocking is not only read from these flags.
        GameDataEditor.GDEDataManager.SetBool("schoollevel5_isunlock", true);
        GameDataEditor.GDEDataManager.SetInt("schoollevel5_nowStars", 2);
        Host.Load("LevelSelect");
        var select = Get<LevelSelect>("LevelSelect");
        // Twelve levels in pages of six, as the "1 - 6" and "7 - 12" headers show, give two pages.
        Assert.Equal(2, select.pageSelect.maxPage);
        Assert.Equal(0, select.pageSelect.nowPage);
        Assert.Equal(13, select.maker.parent.childCount);
        Assert.Equal("schoollevel1", Icon(1).data.Key);
        Assert.Equal("Level 1", Icon(1).levelText.text);
        Assert.False(Icon(3).islock);
        // Earned stars are white; an unearned star is dark grey with zero alpha.
        Assert.Equal(new[] { Color.white, Color.white, new Color(0.3f, 0.3f, 0.3f, 0) }, System.Array.ConvertAll(Icon(2).stars, s => s.color));
        Assert.True(Icon(4).islock);
        // A locked icon hides its star by scaling it to zero and shows its lock image.
        Assert.Equal(Vector3.zero, Icon(4).star.transform.localScale);
        Assert.True(Icon(4).lockimage.enabled);
        Assert.False(Icon(5).islock);
        Assert.Equal(Color.white, Icon(5).stars[1].color);
        Arrows(false, true);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void OpensOnPageOfModesLastLevel(bool third)
    {
        var user = Main.Sington().GetUserData();
        // The third mode reads professionLevel and uses "levelN" keys; the other mode reads
        // schoolLevel and uses "schoollevelN".
        if (third) { user.professionLevel = 8; ModeInfo.GetSington().mode = ModeInfo.GameMode.third; }
        else user.schoolLevel = 8;
        Host.Load("LevelSelect");
        // Last level 8 lies in levels 7–12, so the window opens on page index 1, whose first icon
        // is level 7.
        Assert.Equal(1, Get<LevelSelect>(third ? "ThirdLevelSelect" : "LevelSelect").pageSelect.nowPage);
        Assert.Equal(1, Get<LevelSelect>(third ? "LevelSelect" : "ThirdLevelSelect").maker.parent.childCount);
        Assert.Equal(third ? "level7" : "schoollevel7", Icon(1).data.Key);
        Assert.Equal("Level 7", Icon(1).levelText.text);
        Arrows(true, false, third ? "ThirdLevelSelect" : "LevelSelect");
    }

    [Fact]
    public void PageHeadersGoToTheirPage()
    {
        Host.Load("LevelSelect");
        Assert.Equal("1 - 6", Get<Text>("HeaderText").text);
        Assert.Equal("7 - 12", Get<Text>("HeaderText#2").text);
        Assert.True(Highlit(1) && !Highlit(2));
        // "Header(Clone)#2" is the second header tab, and "Header(Clone)" is the first.
        Host.Tap("Header(Clone)#2");
        Assert.Equal("Level 7", Icon(1).levelText.text);
        Assert.True(Highlit(2) && !Highlit(1));
        Host.Tap("Header(Clone)");
        Assert.Equal("Level 1", Icon(1).levelText.text);
        Assert.True(Highlit(1) && !Highlit(2));
        Host.Tap("NextPage");
        Assert.True(Highlit(2) && !Highlit(1));
        // Under Headers, HeaderTrail sits at child index 3.
        Assert.Equal("HeaderTrail", Find("Headers").transform.GetChild(3).name);
    }

    [Fact]
    public void ArrowsFollowPageChanges()
    {
        Host.Load("LevelSelect");
        Host.Tap("NextPage");
        Arrows(true, false);
        Host.Tap("Header(Clone)");
        Arrows(false, true);
        // Setting nowPage directly updates the arrows after one step, with no tap.
        Get<LevelSelect>("LevelSelect").pageSelect.nowPage = 1;
        EngineLoop.Step();
        Arrows(true, false);
    }

    [Fact]
    public void WindowClosesAfterHideAndReopens()
    {
        Host.Load("LevelSelect");
        var select = Get<LevelSelect>("LevelSelect");
        Host.Tap("Back");
        // After Back the window is still active at 0.2s. By 0.4s it is deactivated and its tween
        // is Hidden.
        EngineLoop.Run(0.2f);
        Assert.True(select.gameObject.activeSelf);
        EngineLoop.Run(0.2f);
        Assert.False(select.gameObject.activeSelf);
        Assert.Equal(UITween.State.Hidden, select.WindowAnim.state);
        // OpenWindow activates the object at once, and the show tween finishes within 0.4s.
        select.OpenWindow();
        Assert.True(select.gameObject.activeSelf);
        EngineLoop.Run(0.4f);
        Assert.Equal(UITween.State.Shown, select.WindowAnim.state);
    }

    [Fact]
    public void PageHintDotPerPageCurrentMarked()
    {
        SceneManager.LoadScene("LevelSelect");
        var select = Get<LevelSelect>("LevelSelect");
        // Four levels per page turn the twelve levels into three pages, hence three dots.
        select.maker.countPerPage = select.pageSelect.elementsCountPerPage = 4;
        EngineLoop.Step();
        Host.Tap("NextPage");
        Find("LevelSelect").SendMessage("CreatePageHint");
        var hints = Find("PageHints").transform;
        Assert.Equal(3, hints.childCount);
        var dots = System.Array.ConvertAll(new[] { 0, 1, 2 }, i => hints.GetChild(i).GetComponent<Image>());
        // Dots sit 10 units apart along x.
        Assert.Equal(dots[0].rectTransform.anchoredPosition.x + 20, dots[2].rectTransform.anchoredPosition.x);
        Assert.Equal(dots[0].rectTransform.anchoredPosition.x + 10, dots[1].rectTransform.anchoredPosition.x);
        // Right after the rebuild only the current page's dot, index 1, has a sprite. The others
        // stay null until a page change sets PageOn or PageOff on every dot.
        Assert.Equal("PageOn", dots[1].sprite.name);
        Assert.Null(dots[0].sprite);
        Assert.Null(dots[2].sprite);
        Host.Tap("PrevPage");
        Assert.Equal(new[] { "PageOn", "PageOff", "PageOff" }, System.Array.ConvertAll(dots, d => d.sprite.name));
    }

    [Fact]
    public void TapUnlockedLevelPlaysIt()
    {
        Host.Load("LevelSelect");
        var icon = Icon(2);
        Host.Tap("Level(Clone)#2");
        var user = Main.Sington().GetUserData();
        // Tapping school level 2 sets nowlevel and schoolLevel to 2 and leaves professionLevel at
        // 1. It goes through the Loading scene to ingameSchool.
        Assert.Equal(2, user.nowlevel);
        Assert.Equal(2, user.schoolLevel);
        Assert.Equal(1, user.professionLevel);
        Assert.Contains("Scene loaded: Loading", Log);
        Assert.Contains("Scene loaded: ingameSchool", Log);
        // The tapped icon switches to its openBg sprite and hides its level text.
        Assert.Same(icon.openBg, icon.GetComponent<Image>().sprite);
        Assert.False(icon.levelText.gameObject.activeSelf);
        Assert.Contains("Analytics: PlayLevel / Level2 / money / 0", Log);
    }

    [Fact]
    public void LockedLevelOnlyClicksThirdModeSavesProfession()
    {
        Host.Load("LevelSelect");
        // A locked icon only plays the click sound. It loads no scene and keeps nowlevel at 1.
        Host.Tap("Level(Clone)#4");
        Assert.Contains("Sound: Menu_Click01", Log);
        // The screen's own load is removed from the log first, so any other scene load fails this
        // check.
        Assert.DoesNotContain("Scene loaded", Log.Replace("Scene loaded: LevelSelect", ""));
        Assert.Equal(1, Main.Sington().GetUserData().nowlevel);

        ModeInfo.GetSington().mode = ModeInfo.GameMode.third;
        Host.Load("LevelSelect");
        Host.Tap("Level(Clone)#3");
        var user = Main.Sington().GetUserData();
        Assert.Equal(3, user.professionLevel);
        Assert.Equal(1, user.schoolLevel);
        // Carriage returns are stripped so the "\n" check matches the exact scene name "ingame"
        // and not "ingameSchool".
        Assert.Contains("Scene loaded: ingame\n", Log.Replace("\r", ""));
    }

    [Fact]
    public void HelpTweenThenBackToCover()
    {
        Host.Load("Help");
        // The help tween is Shown within 0.3s. After Back, Cover is not loaded at 1.8s but is
        // loaded by 2.0s.
        EngineLoop.Run(0.3f);
        Assert.Equal(UITween.State.Shown, Get<UITween>("Help").state);
        Host.Tap("Back");
        EngineLoop.Run(1.8f);
        Assert.DoesNotContain("Cover", Log);
        EngineLoop.Run(0.2f);
        Assert.Contains("Scene loaded: Cover", Log);
    }

    [Fact]
    public void HelpReplaysOnEnableAndPlayOpensLevelSelect()
    {
        Host.Load("Help");
        var tween = Get<UITween>("Help");
        tween.Hide();
        EngineLoop.Run(0.4f);
        var panel = Find("HelpPanel");
        // Turning HelpPanel off and on replays the show tween, so it is Shown again 0.4s later.
        panel.SetActive(false);
        panel.SetActive(true);
        EngineLoop.Run(0.4f);
        Assert.Equal(UITween.State.Shown, tween.state);
        Host.Tap("Play");
        // Play shows the LevelSelect window within 2s.
        EngineLoop.Run(2);
        Assert.True(Shown("LevelSelect"));
    }
}
