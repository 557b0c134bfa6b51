/*
 * Reaches each later round as a player would and checks how the potato moves, what a tap does and
 * how the run ends. Reach builds the session, plays round 1 with Dodge and waits for the wanted
 * round's hint. KilledWithin then waits for the run to end without input. A rebuild delegate can
 * change the scene before its scripts start, and the last test runs the round picker through a
 * whole cycle.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Rounds 2 to 8, each reached as a player would (a first-time round waits behind its hint), and the round pick.</summary>
public class RoundTests
{
    /// <summary>Plays round 1, then lets the rounds pass behind their hints until round n's hint shows, and taps it away.</summary>
    static Play Reach(int round, int seed, string savedPrefs = "", string skin = null, System.Action<Play> rebuild = null)
    {
        // Hint 1 is always saved as seen, so the first tap starts round 1. Extra prefs are joined
        // after a space, which Play turns into a new line.
        Play game = new Play("Game_Scene", seed, "potatoRunHint1=1 " + savedPrefs);
        if (rebuild != null)
        {
            // The scene loads again, as on a return from the title, changed before its scripts start.
            Engine.LoadScene("Game_Scene");
            rebuild(game);
            Engine.Frame();
        }
        if (skin != null)
        {
            game.PickSkin(skin);
        }
        // This tap starts the run, and Dodge keeps the potato alive through round 1. Later rounds
        // get no input, and the wait allows up to 200 seconds for round n with hint n on screen.
        game.TapMiddle();
        game.Dodge(20);
        Assert.True(game.WaitUntil(() => potato_script.roundNumber == round && game.Shown("hintObject") && game.Sprite("hintObject") == "hint" + round, 200));
        game.TapOn("hintObject");
        Assert.False(game.Shown("hintObject"));
        Assert.Equal(1, game.Pref("potatoRunHint" + round));
        return game;
    }

    /// <summary>
    /// Waits for the run to end on its own, then checks that the potato ended in its burnt state.
    /// </summary>
    static void KilledWithin(Play game, float seconds)
    {
        Assert.True(game.WaitUntil(() => !potato_script.gameStarted, seconds));
        Assert.Equal("potato_fries", game.State("potato"));
    }

    [Fact]
    public void RoundTwoSwimsUpAndDownBetweenFire()
    {
        using (Play game = Reach(2, 11))
        {
            game.Wait(0.5f);
            // In round 2 the potato sinks below -0.5 within half a second, and a tap lifts it
            // above that height.
            float y = game.At("potato").y;
            Assert.True(y < -0.5f);
            Assert.Equal("potato_swim", game.State("potato"));
            game.TapMiddle();
            game.Wait(0.5f);
            Assert.True(game.At("potato").y > y);
            Assert.True(potato_script.speedChangeEnabled);
            KilledWithin(game, 18);
        }
    }

    [Fact]
    public void RoundThreeFlapsUpAndFallsIntoTheLava()
    {
        using (Play game = Reach(3, 12))
        {
            game.Wait(0.6f);
            float y = game.At("potato").y;
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.True(game.At("potato").y > y);
            Assert.StartsWith("potato_flap", game.State("potato"));
            KilledWithin(game, 5);
            Assert.True(game.At("potato").y < -2);
        }
    }

    [Fact]
    public void RoundFourLandsOnTheGroundHopsAndIsBurntByARing()
    {
        using (Play game = Reach(4, 13))
        {
            Assert.True(game.WaitUntil(() => game.State("potato") == "potato_hop", 2));
            float ground = game.At("potato").y;
            // In round 4 the ground is at y -0.5 to two places, and a tap carries the potato more
            // than half a unit above it within 0.2 seconds.
            Assert.Equal(-0.5f, ground, 2);
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.True(game.At("potato").y > ground + 0.5f);
            Assert.Equal("potato_jump", game.State("potato"));
            KilledWithin(game, 18);
            Assert.Contains(0f, ringFront_script.ringfrontMoveTimer);
        }
    }

    [Fact]
    public void RoundFiveTwirlsSidewaysUnderFallingFire()
    {
        using (Play game = Reach(5, 14))
        {
            game.Wait(1.6f);
            Assert.Equal(2, game.At("potato").x);
            Assert.Equal("potato_twirl", game.State("potato"));
            game.TapMiddle();
            game.Wait(0.3f);
            Assert.True(game.At("potato").x < 2);
            game.TapMiddle();
            KilledWithin(game, 18);
            Assert.Contains(0f, fallingFire_script.fireMoveTimer);
        }
    }

    [Fact]
    public void RoundSixSwitchesShapeAndTheOtherShapeBurns()
    {
        using (Play game = Reach(6, 15))
        {
            game.Wait(0.3f);
            Assert.Equal("potato_circle", game.State("potato"));
            game.TapMiddle();
            game.Wait(0.1f);
            Assert.Equal("potato_square", game.State("potato"));
            Assert.Equal("square_anim", game.State("sfSprite"));
            KilledWithin(game, 18);
            // The circle that burnt the square-shaped potato is the one in its vanish state. Its
            // collider is off once it has burnt.
            GameObject burnt = game.Get("circleFire").Children().First(shape => shape.GetComponent<Animator>().state == "fireCircle_vanish").gameObject;
            Assert.False(burnt.GetComponent<CircleCollider2D>().enabled);
        }
    }

    [Fact]
    public void RoundSixThrowsAndParksSquaresBeyondASmallerCirclePool()
    {
        // Moves circle2 to circle5 out from under circleFire to a new parent far above the screen.
        // circleFire is left with one child, so MatchShapesUntil sees only one circle.
        System.Action<Play> oneCircle = scene =>
        {
            Transform aside = new GameObject("aside").transform;
            for (int i = 2; i <= 5; i++)
            {
                scene.Get("circle" + i).transform.SetParent(aside);
                scene.Get("circle" + i).transform.position = new Vector3(0, 50, 0);
            }
        };
        using (Play game = Reach(6, 15, "", null, oneCircle))
        {
            Rigidbody2D square = game.Get("square2").GetComponent<Rigidbody2D>();
            bool thrown = false;
            // thrown latches true once square2 is non-kinematic in any checked frame, and the wait
            // ends only when square2 also stands at x 4. MatchShapesUntil taps at most every other
            // frame to match the nearest shape.
            Assert.True(game.MatchShapesUntil(() => (thrown |= !square.isKinematic) && game.At("square2").x == 4, 8));
            Assert.True(square.isKinematic);
            Assert.True(potato_script.gameStarted);
        }
    }

    [Fact]
    public void RoundSevenBouncesSideToSideOverTheLava()
    {
        using (Play game = Reach(7, 16))
        {
            game.Wait(0.2f);
            Assert.Equal("potato_bounce", game.State("potato"));
            float x = game.At("potato").x;
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.True(game.At("potato").x < x);
            Assert.Equal("potato_bounce2", game.State("potato"));
            KilledWithin(game, 18);
        }
    }

    [Fact]
    public void RoundEightStopsAndGoesUnderTheFireShooters()
    {
        using (Play game = Reach(8, 17))
        {
            game.Wait(1);
            Assert.Equal("potato_ninjaidle", game.State("potato"));
            // The score is read while the potato is idle. It stays the same for a second, then
            // grows once a tap sets the potato hopping.
            string score = game.Text("scoreValue");
            float shooter = game.At("fireShooter1").x;
            Assert.True(game.Logged("Loaded scene") && game.Text("ninjaText") != "");
            game.Wait(1);
            Assert.Equal(score, game.Text("scoreValue"));
            game.TapMiddle();
            game.Wait(1);
            Assert.Equal("potato_ninjahop", game.State("potato"));
            Assert.NotEqual(score, game.Text("scoreValue"));
            Assert.True(game.At("fireShooter1").x < shooter - 1);
            KilledWithin(game, 18);
            Assert.Contains(game.Get("shooterBullet").Children(), fire => System.Math.Abs(fire.position.x - game.At("potato").x) < 1 && fire.position.y < 0);
        }
    }

    [Fact]
    public void RoundPickRepeatsNoRoundWithinACycleAndEndsItWithRoundEight()
    {
        // Seed 18 picks eight rounds after round 1. Each wait ends when the round number changes
        // or the run ends, and the run must still be going.
        using (Play game = new Play("Game_Scene", 18, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(20);
            List<int> picked = new List<int>();
            while (picked.Count < 8)
            {
                int current = potato_script.roundNumber;
                Assert.True(game.WaitUntil(() => potato_script.roundNumber != current || !potato_script.gameStarted, 30));
                Assert.True(potato_script.gameStarted);
                picked.Add(potato_script.roundNumber);
            }
            // GetRange and ToArray copy the first six picks, so Sorted sorts that copy and picked
            // is unchanged. The six are rounds 2 to 7 in some order, the seventh is 8, and the
            // eighth is from 1 to 7.
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, picked.GetRange(0, 6).ToArray().Sorted());
            Assert.Equal(8, picked[6]);
            Assert.InRange(picked[7], 1, 7);
        }
    }

    [Fact]
    public void FishSkinKeepsRoundTwoFreeOfSpeedUpsAfterItsHint()
    {
        // With the fish skin saved and picked, round 2 uses the fish swim state and speed changes
        // are off. scrollSpeed2 is still 2 after seven seconds, not the 2.4 a speed-up gives in
        // RunTests.
        using (Play game = Reach(2, 11, "potatoRunskinFish=1", "skin_fish"))
        {
            Assert.Equal("fish_swim", game.State("potato"));
            Assert.False(potato_script.speedChangeEnabled);
            game.Wait(7);
            Assert.Equal(2f, bullet_script.scrollSpeed2);
        }
    }
}

static class Order
{
    /// <summary>
    /// Sorts the given array in place and returns that same array, so the call can be chained.
    /// </summary>
    public static int[] Sorted(this int[] values)
    {
        System.Array.Sort(values);
        return values;
    }
}
