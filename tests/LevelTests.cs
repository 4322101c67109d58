/*
 * Plays levels through the stubbed engine and checks the shared static state that the scripts
 * leave. Play loads a level, builds a player with gameOver, AdmobSample and finishScript, clears
 * the loading flag and sends Start; MoveTo then places the player and sends Update. The assertions
 * read PlayerPrefs, the level name, the loading flag and the ad counters.
 */
using System.Threading;
using UnityEngine;
using Xunit;

// The stand-ins hold static state: these tests stay in one class, which xunit runs one test at a time.
public class LevelTests
{
    // Loads the level and builds its player object as Unity would; finishScript.gameover is left empty.
    static gameOver Play(string level)
    {
        Application.LoadLevel(level);
        var player = new GameObject("player");
        var over = player.AddComponent<gameOver>();
        over.admob = player.AddComponent<AdmobSample>();
        player.AddComponent<finishScript>();
        // The flag is cleared so that later asserts on it see only a load the scripts start, not
        // the one just made here.
        Application.isLoadingLevel = false;
        player.SendMessage("Start");
        return over;
    }

    static void MoveTo(gameOver over, float x, float y, float z)
    {
        over.transform.position = new Vector3(x, y, z);
        over.gameObject.SendMessage("Update");
    }

    [Theory]
    [InlineData("scene1", 0, 0, -408, "sahne2", "levelMenu")]
    [InlineData("scene2", 0, 0, -242, "sahne3", "levelMenu")]
    [InlineData("scene3", -221, 0, 0, "sahne4", "levelMenu")]
    [InlineData("scene4", 0, 0, 20, "sahne5", "levelMenu")]
    [InlineData("scene5", 0, 0, -819, "sahne6", "levelMenu")]
    [InlineData("scene6", 0, 0, 201, "sahne7", "levelMenu")]
    [InlineData("scene7", 0, 0, 1041, "sahne8", "levelMenu")]
    [InlineData("scene8", 0, 229, 441, "sahne9", "levelMenu")]
    [InlineData("scene9", 0, 0, 2656, "sahne10", "levelMenu")]
    [InlineData("scene10", 0, 0, 4999, null, "mainMenu")]
    public void FinishingUnlocksTheNextLevelAndShowsAnAd(string level, float x, float y, float z, string key, string menu)
    {
        // The key is zeroed first, so a 1 afterwards comes from this run and not from
        // PlayerPrefs.txt or an earlier row.
        if (key != null) PlayerPrefs.SetInt(key, 0);
        var over = Play(level);
        over.gameObject.SendMessage("RequestInterstital");
        MoveTo(over, x, y, z);
        if (key != null) Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(menu, Application.loadedLevelName);
        Assert.Equal(1, over.admob.interstitialsShown);
    }

    [Fact]
    public void Scene8PastItsMarkAtHeight228DoesNotFinish()
    {
        // This is the same spot as the scene8 row but with y 228 instead of 229, so together they
        // pin where the finishing height lies.
        MoveTo(Play("scene8"), 0, 228, 441);
        Assert.False(Application.isLoadingLevel);
    }

    [Fact]
    public void CrashingIntoEngelReloadsTheLevelAndShowsAnAd()
    {
        var over = Play("scene4");
        over.gameObject.SendMessage("RequestInterstital");
        over.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Engel") });
        // The test expects the capitalised name to leave the level alone; only the lower-case
        // "engel" below starts the reload.
        Assert.False(Application.isLoadingLevel);
        over.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("engel") });
        Assert.True(Application.isLoadingLevel);
        Assert.Equal("scene4", Application.loadedLevelName);
        Assert.Equal(1, over.admob.interstitialsShown);
    }

    [Fact]
    public void StartRequestsTheBannerAtOnceAndTheInterstitialLater()
    {
        var admob = Play("scene1").admob;
        Assert.True(admob.bannerShown);
        Assert.False(admob.interstitialLoaded);
        // SpinUntil polls for up to 10000 ms and returns false on timeout, so an interstitial that
        // loads some time after Start still passes.
        Assert.True(SpinWait.SpinUntil(() => admob.interstitialLoaded, 10000));
    }
}
