/*
 * Drives the console program end to end. Play feeds a command script to Console input, captures
 * everything Main prints and splits it at newlines, so the last element is empty and [^2] is the
 * final status line. GameManager.score, GameManager.reklamsayac and PlayerPrefs are static and
 * survive between Main runs in one process, so each test sets the values it depends on before
 * playing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string[] Play(string commands)
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader(commands));
        Console.SetOut(output);
        Program.Main();
        return output.ToString().Split('\n');
    }

    static int Count(string[] lines, string text) => Array.FindAll(lines, line => line == text).Length;

    [Fact]
    public void MainMenuShowsBestScoreAndTurnsLogo()
    {
        PlayerPrefs.SetFloat("HighScore", 7);
        Assert.Equal("[scene 0 MainMenu] logo y 0.00 z 45 Best Score : 7", Play("wait 0.5")[^2]);
    }

    [Fact]
    public void StartGameLoadsLevelOneToThirteen()
    {
        // Level choice is random, so 50 runs are tried; the backreference requires the printed
        // index to equal the level number, from 1 to 13.
        for (int i = 0; i < 50; i++)
            Assert.Matches(@"^scene ([1-9]|1[0-3]) Level\1$", Play("click StartGame")[2]);
    }

    [Fact]
    public void OpenUrlOpensStudioPage()
    {
        Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Games+Studio", Play("click openUrl"));
    }

    [Fact]
    public void PlayerSinksThenTapLiftsAndTurnsIt()
    {
        GameManager.score = 2;
        string[] lines = Play("click StartGame\nwait 1\ntap\nwait 0.5");
        Assert.EndsWith("player y -0.03 z 0 shown Score : 2", lines[^4]);
        Assert.EndsWith("player y 4.96 z 258 shown Score : 2", lines[^2]);
    }

    [Fact]
    public void EnemyHitEndsRunOnceAndEveryFourthShowsAd()
    {
        GameManager.score = 3;
        GameManager.reklamsayac = 2;
        string[] lines = Play("click StartGame\nhit enemytag\nhit enemytag\nclick RetryBTN\nhit enemytag");
        Assert.EndsWith("player y 0.00 z 0 hidden Score : 0", lines[Array.IndexOf(lines, "animation oyunbitti") + 1]);
        Assert.Equal(2, Count(lines, "sound Lose"));
        Assert.Equal(1, Count(lines, "interstitial ad shown"));
    }

    [Fact]
    public void FinishScoresAndLoadsAnotherLevelAfterTwoSeconds()
    {
        GameManager.score = 0;
        // After wait 1.9 the player must be hidden with score 1 and the next line must be a scene
        // load, so the load falls in the short waits that follow; the 999 further finishes bring
        // the score to 1000.
        string[] lines = Play("click StartGame\nhit Finish\nwait 1.9\nwait 0.1\nwait 0.1" + string.Concat(Enumerable.Repeat("\nhit Finish\nwait 2.1", 999)));
        int win = Array.IndexOf(lines, "sound Win");
        Assert.EndsWith("hidden Score : 1", lines[win + 2]);
        Assert.StartsWith("scene ", lines[win + 3]);
        Assert.EndsWith("shown Score : 1000", lines[^2]);
    }

    [Fact]
    public void RetryReloadsLevelAndMenuShowsSavedBest()
    {
        GameManager.score = 5;
        PlayerPrefs.SetFloat("HighScore", 0);
        string[] lines = Play("click StartGame\nhit enemytag\nclick RetryBTN\nclick MenuBTN");
        string[] scenes = Array.FindAll(lines, line => line.StartsWith("scene "));
        Assert.Equal(2, Count(lines, "sound clicksnd"));
        // scenes[0] is the menu, so equal second and third load lines mean retry reloaded the same
        // randomly chosen level.
        Assert.Equal(scenes[1], scenes[2]);
        Assert.Equal("[scene 0 MainMenu] logo y 0.00 z 0 Best Score : 5", lines[^2]);
    }

    [Fact]
    public void LevelShowsBannerAndBannerYokEtRemovesIt()
    {
        string[] lines = Play("click StartGame\nclick BannerYokEt");
        Assert.Equal(new[] { "banner ad shown at Bottom", "HandleAdLoaded event received" }, lines[3..5]);
        Assert.Equal("banner ad removed", lines[^3]);
    }
}
