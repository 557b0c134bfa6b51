/*
 * Tests runs on the game scene, from the first tap to game over or leaving. Each test builds a
 * Play session with a seed and saved prefs, drives it with taps, Dodge, waits or direct touches,
 * and checks static fields of the game scripts, PlayerPrefs keys, sprite states and log lines.
 * Lose is the shared way to end a run without input. Purchases are made on the IAP scene before
 * Game_Scene is loaded in the same session.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>A run in the game scene: start, round 1, game over, the round change, speed-ups, the bubble, the rate prompt, ads and leaving.</summary>
public class RunTests
{
    /// <summary>Waits, not dodging, until the potato is hit and the game-over text has dropped.</summary>
    static void Lose(Play game)
    {
        Assert.True(game.WaitUntil(() => !potato_script.gameStarted, 19));
        Assert.True(game.WaitUntil(() => game.Shown("tapToRestart"), 2));
    }

    [Fact]
    public void FirstRunShowsHintOneUntilTappedThenATapStartsARunThatCountsCentimetres()
    {
        using (Play game = new Play("Game_Scene"))
        {
            Assert.Equal("hint1", game.Sprite("hintObject"));
            Assert.True(game.Shown("hintObject"));
            Assert.False(game.Shown("potato"));
            game.Tap(540, 1850);
            Assert.True(game.Shown("hintObject"));
            Assert.False(potato_script.gameStarted);
            game.TapOn("hintObject");
            Assert.False(game.Shown("hintObject"));
            Assert.True(game.Shown("potato"));
            Assert.Equal(1, game.Pref("potatoRunHint1"));
            // Dismissing the hint shows the potato and saves the hint's key, but it starts no run;
            // the next tap does, and two seconds of play count 4cm.
            Assert.False(potato_script.gameStarted);
            game.TapMiddle();
            Assert.True(potato_script.gameStarted);
            game.Dodge(2);
            Assert.Equal("4cm", game.Text("scoreValue"));
        }
    }

    [Fact]
    public void HintsAreShownOnceAndRememberedThroughPlayerPrefs()
    {
        // Seed 1 reaches round 4 within 21 seconds. Its saved hint key keeps that hint hidden, and
        // hint 2's key stays 0.
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1 potatoRunHint4=1"))
        {
            Assert.False(game.Shown("hintObject"));
            game.TapMiddle();
            game.Dodge(21);
            Assert.Equal(4, potato_script.roundNumber);
            Assert.False(game.Shown("hintObject"));
            Assert.Equal(0, game.Pref("potatoRunHint2"));
        }
    }

    [Fact]
    public void RoundOneSwitchesPlatformAndFireInTheLaneEndsTheRunAndSavesTheScores()
    {
        using (Play game = new Play("Game_Scene", 2, "potatoRunHint1=1 potatoRunHS=3"))
        {
            // The first tap starts the run and the second moves the potato to the upper platform
            // at 1.2; a third tap brings it back to -0.3.
            game.TapMiddle();
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.Equal(1.2f, game.At("potato").y, 3);
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.Equal(-0.3f, game.At("potato").y, 3);
            game.Dodge(5);
            Assert.True(potato_script.gameStarted);
            // After five seconds of dodging, at least one fire has passed to the left of x 0.
            Assert.Contains(game.Get("bullets").Children(), fire => fire.position.x < 0);

            Lose(game);
            Assert.Equal("potato_fries", game.State("potato"));
            Assert.Equal(0, game.At("gameOverText").y, 3);
            // The saved high score was 3, so a longer run replaces it. The same number is shown
            // with cm and reported to the leaderboard.
            Assert.True(potato_script.runDistance > 3);
            Assert.Equal(potato_script.runDistance, game.Pref("potatoRunHS"));
            Assert.Equal(potato_script.runDistance + "cm", game.Text("highScoreValue"));
            Assert.True(PlayerPrefs.HasKey("potatoRunGoodies"));
            Assert.True(game.Logged("Leaderboard: score " + potato_script.runDistance));
        }
    }

    [Fact]
    public void TwentySecondsInTheShieldPassesAndTheNextRoundShowsItsHint()
    {
        using (Play game = new Play("Game_Scene", 3, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            // Round 1 is still running after 19.5 seconds. Within 3 more seconds the round changes
            // to one of 2 to 7, and that round's hint appears while the run goes on and the shield
            // background has moved left of x 0.
            game.Dodge(19.5f);
            Assert.Equal(1, potato_script.roundNumber);
            Assert.True(game.WaitUntil(() => potato_script.roundNumber != 1, 3));
            int round = potato_script.roundNumber;
            Assert.InRange(round, 2, 7);
            Assert.True(game.WaitUntil(() => game.Shown("hintObject"), 3));
            Assert.Equal("hint" + round, game.Sprite("hintObject"));
            Assert.True(game.At("backgroundShield").x < 0);
            Assert.True(potato_script.gameStarted);
        }
    }

    [Fact]
    public void FirstSpeedUpComesAfterSixAndAHalfSecondsAndResetsTheHazards()
    {
        using (Play game = new Play("Game_Scene", 4, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(6.4f);
            // scrollSpeed is still 4 at 6.4 seconds and 4.8 a tenth of a second later, with
            // scrollSpeed2 at 2.4 and bulletCounter reset to 0 or 1. Twelve more seconds bring no
            // further change.
            Assert.Equal(4f, bullet_script.scrollSpeed);
            game.Wait(0.1f);
            Assert.Equal(4.8f, bullet_script.scrollSpeed, 3);
            Assert.Equal(2.4f, bullet_script.scrollSpeed2, 3);
            Assert.Equal("speedup_anim", game.State("speedChangeEffect"));
            Assert.InRange(bullet_script.bulletCounter, 0, 1);
            game.Dodge(12);
            Assert.Equal(4.8f, bullet_script.scrollSpeed, 3);
        }
    }

    [Fact]
    public void SpeedUpFactorGrowsEveryEightRoundsAndIsCappedAtOne()
    {
        using (Play game = new Play("Game_Scene", 5, "potatoRunHint1=1 potatoRunskinCow=1"))
        {
            // With the cow skin the factor is 1 from the start, and within 0.4 seconds the speed
            // is 8, twice round 1's plain 4.
            game.PickSkin("skin_cow");
            game.TapMiddle();
            Assert.Equal(1f, background_script.speedUpFactor);
            game.Wait(0.4f);
            Assert.Equal(8f, bullet_script.scrollSpeed, 3);
            game.Dodge(20);
            // Waits a full cycle of eight rounds until round 8 runs with roundCounter at 0. After
            // round 8 ends, the factor is still 1.
            Assert.True(game.WaitUntil(() => background_script.roundCounter == 0 && potato_script.roundNumber == 8, 200));
            game.WaitUntil(() => potato_script.roundNumber != 8, 30);
            Assert.Equal(1f, background_script.speedUpFactor);
        }
        using (Play game = new Play("Game_Scene", 5, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(20);
            // These waits are not asserted; the check reads a factor of 0.4 for a plain skin after
            // leaving round 8.
            game.WaitUntil(() => potato_script.roundNumber == 8, 200);
            game.WaitUntil(() => potato_script.roundNumber != 8, 30);
            Assert.Equal(0.4f, background_script.speedUpFactor, 3);
        }
    }

    [Fact]
    public void OwnedBubbleAbsorbsExactlyOneHit()
    {
        using (Play game = new Play("IAP_Scene", 6, "potatoRunHint1=1"))
        {
            // ApproveNextPayment lets the next purchase succeed. Buying bubbleUp makes the game
            // scene load with the shield up, and the first fire pops it while the second ends the
            // run.
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("bubbleUp");
            Engine.LoadScene("Game_Scene");
            game.Wait(0.1f);
            Assert.True(game.Shown("bubbleShield"));
            game.TapMiddle();
            game.Touch("bullet1", "potato");
            Assert.True(potato_script.gameStarted);
            Assert.False(game.Shown("bubbleShield"));
            game.Touch("bullet2", "potato");
            Assert.False(potato_script.gameStarted);
        }
    }

    [Fact]
    public void PickedUpRandomBubbleShowsAndAbsorbsOneHit()
    {
        using (Play game = new Play("Game_Scene", 6, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            Assert.False(game.Shown("bubbleShield"));
            game.Touch("randBubble", "potato");
            Assert.True(game.Shown("bubbleShield"));
            Assert.Equal(7, game.At("randBubble").x);
            game.Touch("bullet1", "potato");
            Assert.True(potato_script.gameStarted);
            game.Touch("bullet2", "potato");
            Assert.False(potato_script.gameStarted);
        }
    }

    [Fact]
    public void RatePromptOnTheFifthGameOverYesOpensTheStorePageAndUnlocksCowAndEgg()
    {
        using (Play game = new Play("Game_Scene", 7, "potatoRunHint1=1"))
        {
            // The prompt stays hidden through the first four game overs and appears after the
            // fifth.
            for (int run = 1; run <= 5; run++)
            {
                Assert.False(game.Shown("rateGame"));
                game.TapMiddle();
                Lose(game);
            }
            Assert.True(game.Shown("rateGame"));
            game.TapMiddle();
            Assert.False(potato_script.gameStarted);
            game.TapOn("rateYes");
            Assert.False(game.Shown("rateGame"));
            Assert.True(game.Logged("OpenURL: https://play.google.com/store/apps/details?id=com.example.potatorun"));
            Assert.Equal(1, game.Pref("potatoRunHasRated"));
            Assert.Equal(1, game.Pref("potatoRunskinCow"));
            Assert.Equal(1, game.Pref("potatoRunskinEgg"));
            Assert.True(game.Shown("skin_cow"));
        }
    }

    [Fact]
    public void RateCountersAskEveryFifthGameOverUntilRatedAndNoClosesThePrompt()
    {
        // A saved counter of 4 makes the next game over the fifth, so the prompt shows and the
        // counter resets to 0. No closes the prompt and leaves the rated key at 0.
        using (Play game = new Play("Game_Scene", 8, "potatoRunHint1=1 potatoRunRateCounter=4"))
        {
            game.TapMiddle();
            Lose(game);
            Assert.True(game.Shown("rateGame"));
            Assert.Equal(0, game.Pref("potatoRunRateCounter"));
            game.TapOn("rateNo");
            Assert.False(game.Shown("rateGame"));
            Assert.Equal(0, game.Pref("potatoRunHasRated"));
        }
        using (Play game = new Play("Game_Scene", 8, "potatoRunHint1=1 potatoRunRateCounter=4 potatoRunHasRated=1"))
        {
            game.TapMiddle();
            Lose(game);
            Assert.False(game.Shown("rateGame"));
            // Once the game is rated, a game over neither shows the prompt nor changes the
            // counter.
            Assert.Equal(4, game.Pref("potatoRunRateCounter"));
        }
    }

    [Fact]
    public void InterstitialShowsOnEveryThirdGameOverAndNeverWithNoAds()
    {
        using (Play game = new Play("Game_Scene", 9, "potatoRunHint1=1"))
        {
            // The expected counter after each of four game overs is 1, 2, 0 and 1. The
            // interstitial is logged only when the counter is 1, and the log is cleared before
            // each run so only that run counts.
            int[] counters = { 1, 2, 0, 1 };
            for (int run = 0; run < counters.Length; run++)
            {
                game.Log.Clear();
                game.TapMiddle();
                Lose(game);
                Assert.Equal(counters[run], game.Pref("potatoRunInterCounter"));
                Assert.Equal(counters[run] == 1, game.Logged("Interstitial shown"));
            }
        }
        using (Play game = new Play("IAP_Scene", 9, "potatoRunHint1=1"))
        {
            UnityPurchasing.ApproveNextPayment();
            game.TapOn("noAds");
            Engine.LoadScene("Game_Scene");
            game.Wait(0.1f);
            game.TapMiddle();
            Lose(game);
            // After buying noAds the counter still moves to 1, but no interstitial is shown.
            Assert.Equal(1, game.Pref("potatoRunInterCounter"));
            Assert.False(game.Logged("Interstitial shown"));
        }
    }

    [Fact]
    public void BackButtonReportsTheScoreAndBackKeyAlsoSavesTheHighScore()
    {
        using (Play game = new Play("Game_Scene", 10, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(2);
            // The on-screen back button reports the score and returns to the title without saving
            // a high score.
            game.TapOn("backButton");
            Assert.True(game.Logged("Leaderboard: score 4 reported to Lead_Potatoes"));
            Assert.Equal("Title_Scene", Engine.sceneName);
            Assert.Equal(0, game.Pref("potatoRunHS"));
        }
        using (Play game = new Play("Game_Scene", 10, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(2);
            // The back key also reports the score, under a different leaderboard id, and saves 4
            // as the high score before the title loads.
            game.Back();
            Assert.True(game.Logged("Leaderboard: score 4 reported to YOUR_LEADERBOARD_ID"));
            Assert.Equal(4, game.Pref("potatoRunHS"));
            Assert.Equal("Title_Scene", Engine.sceneName);
        }
    }
}
