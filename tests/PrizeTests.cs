/*
 * Tests the mystery box and the skin window on the game scene. Each session saves hint 1 as seen,
 * so no hint covers the screen. The seed given to Play fixes the box's roll, and the saved prefs
 * decide which skins are owned. The box tests follow one touch through the box's animator states
 * and the prize sprite, and the window tests open it from the sack, tap icons and read states,
 * sprites and positions.
 */
using UnityEngine;
using Xunit;

/// <summary>The mystery box and the skin window.</summary>
public class PrizeTests
{
    /// <summary>Seed 1 rolls 8 first (the cow skin); seed 2 rolls 26, past the 18 prizes.</summary>
    [Fact]
    public void TouchingTheBoxRollsANewPrizeThatIsSavedReportedAndFliesToTheSack()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1"))
        {
            // The cow icon starts hidden because no saved key owns it; a roll of 8 unlocks it,
            // saves its key and reports an achievement.
            Assert.False(game.Shown("skin_cow"));
            game.Touch("mysteryBox", "potato");
            Assert.Equal(8, mysteryBox_script.randomPrize);
            Assert.Equal("box_anim", game.State("mysteryBox"));
            Assert.True(game.Shown("skin_cow"));
            Assert.Equal(1, game.Pref("potatoRunskinCow"));
            Assert.True(game.Logged("Leaderboard: achievement CgkIvsepwvMIEAIQCw progress 100 reported"));
            Assert.True(game.WaitUntil(() => game.State("mysteryBox") == "rollPrize", 1));
            game.Wait(0.1f);
            Assert.True(game.Shown("mysteryPrize"));
            Assert.Equal("prize_skin_cow", game.Sprite("mysteryPrize"));
            Assert.True(game.WaitUntil(() => game.State("mysteryBox") == "box_opened", 1.5f));
            Assert.True(game.WaitUntil(() => !game.Shown("mysteryPrize"), 1));
            Assert.Equal(game.At("potatoSack").x, game.At("mysteryPrize").x);
        }
    }

    [Fact]
    public void ARepeatedPrizeOrAMissShowsNoPrizeForTwoSeconds()
    {
        // The cow is already owned, so the same seed's roll of 8 counts as a repeated prize.
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1 potatoRunskinCow=1"))
        {
            game.Touch("mysteryBox", "potato");
            Assert.Equal(8, mysteryBox_script.randomPrize);
            NoPrize(game);
        }
        // Seed 2 rolls 26, a miss beyond the prize range.
        using (Play game = new Play("Game_Scene", 2, "potatoRunHint1=1"))
        {
            game.Touch("mysteryBox", "potato");
            Assert.Equal(26, mysteryBox_script.randomPrize);
            NoPrize(game);
            // FindAll keeps only the icons for which game.Shown is true; just the two default
            // icons pass, so the miss unlocked nothing.
            Assert.Equal(new[] { "skin_default", "sfx_default" }, System.Array.FindAll(new[] { "skin_default", "skin_white", "skin_cow", "sfx_default", "sfx_cat", "skin_egg" }, game.Shown));
        }
    }

    /// <summary>
    /// A prize that gives nothing shows the noPrize sprite within a second and logs no achievement.
    /// It is still up 1.2 seconds later and gone by 1.7, and it ends away from x 2, which is the
    /// sack's x in the layout test.
    /// </summary>
    static void NoPrize(Play game)
    {
        Assert.True(game.WaitUntil(() => game.Shown("mysteryPrize"), 1));
        Assert.Equal("noPrize", game.Sprite("mysteryPrize"));
        Assert.False(game.Logged("Leaderboard: achievement"));
        game.Wait(1.2f);
        Assert.True(game.Shown("mysteryPrize"));
        game.Wait(0.5f);
        Assert.False(game.Shown("mysteryPrize"));
        Assert.NotEqual(2, game.At("mysteryPrize").x);
    }

    [Fact]
    public void SkinWindowSlidesUpSelectsUnlockedSkinsAndSoundsAndClosesOnATapElsewhere()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1 potatoRunskinWhite=1 potatoRunsfxCat=1"))
        {
            Assert.False(game.Shown("abilityDesc"));
            game.TapOn("potatoSack");
            game.Wait(0.3f);
            // After 0.3 seconds the window sits at y -2.5, five units above its closed y of -7.5,
            // and skin_white has risen with it from -6 to -1.
            Assert.Equal(-2.5f, game.At("aestheticsWindow").y);
            Assert.Equal(-1, game.At("skin_white").y, 3);
            Assert.True(game.Shown("abilityDesc"));
            Assert.Equal("defaultAbility", game.Sprite("abilityDesc"));
            // The high score text is blank while the window is open and shows 0cm again once the
            // window closes.
            Assert.Equal("", game.Text("highScoreValue"));

            game.TapOn("skin_white");
            Assert.Equal("whiteAbility", game.Sprite("abilityDesc"));
            Assert.Equal("white_idle", game.State("potato"));
            Assert.Equal("white_run", game.State("aestPotato"));
            Assert.Equal(game.At("skin_white").x, game.At("skin_selection").x);
            game.TapOn("sfx_cat");
            Assert.Equal("cat_anim", game.State("sfSprite2"));
            Assert.Equal(game.At("sfx_cat").y, game.At("sfx_selection").y);

            // TapAt maps world (2.6, -2.5) to about 96% of the screen width and a quarter of its
            // height, a spot in the open window away from the icons, so this tap closes the
            // window.
            game.TapAt(new Vector3(2.6f, -2.5f, 0));
            Assert.False(game.Shown("abilityDesc"));
            game.Wait(0.3f);
            Assert.Equal(-7.5f, game.At("aestheticsWindow").y);
            Assert.Equal("0cm", game.Text("highScoreValue"));
            Assert.Equal("white_idle", game.State("potato"));
        }
    }

    [Fact]
    public void ALockedSkinCannotBeSelectedAndTheTapClosesTheWindow()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1"))
        {
            game.TapOn("potatoSack");
            game.Wait(0.3f);
            Assert.False(game.Shown("skin_pidg"));
            game.TapOn("skin_pidg");
            Assert.False(game.Shown("abilityDesc"));
            Assert.Equal("potato_idle", game.State("potato"));
        }
    }
}
