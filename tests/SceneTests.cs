/*
 * Tests scene parts that other tests use only in passing. Each test starts a Play session and
 * moves objects directly with Touch or taps, then reads positions, scales, static fields and
 * states back. The layout test checks the placement arithmetic against a world screen of 5.625 by
 * 10 units.
 */
using UnityEngine;
using Xunit;

/// <summary>Parallax, the hazard slots, goodies, the mine and the layout scripts.</summary>
public class SceneTests
{
    [Fact]
    public void ParallaxLayersScrollAtTheirOwnSpeedsAndWrapTheirTiles()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Dodge(2);
            // After two seconds the tiles sit near -1, -2 and -6.5, so each layer moves at its own
            // speed.
            Assert.InRange(game.At("backGround_tile1").x, -1.05f, -1f);
            Assert.InRange(game.At("midground1_tile1").x, -2.1f, -2f);
            Assert.InRange(game.At("foreground_tile1").x, -6.6f, -6.4f);
            game.Dodge(2);
            Assert.True(game.At("foreground_tile1").x > game.At("foreground_tile3").x);
            // By four seconds the first foreground tile has wrapped 11.25 units to the right of
            // the third, which is two 5.625 screen widths. The foreground leftIndex is then 1
            // while the slower midground's is still 0.
            Assert.Equal(11.25f, game.At("foreground_tile1").x - game.At("foreground_tile3").x, 2);
            Assert.Equal(1, foreground_script.leftIndex);
            Assert.Equal(0, midground1_script.leftIndex);
        }
    }

    [Fact]
    public void TouchedHazardsLeaveTheirSlots()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            game.Touch("bullet3", "potato");
            Assert.Equal(bullet_script.bulletResetPos, game.At("bullet3").x);
            // Slot arrays are zero-based, so bullet3's timer is index 2 and fallingfire4's is
            // index 3.
            Assert.Equal(0, bullet_script.bulletTimer[2]);
            game.Touch("fallingfire4", "potato");
            Assert.Equal(fallingFire_script.fallingFireResetPos, game.At("fallingfire4").y);
            Assert.Equal(0, fallingFire_script.fireMoveTimer[3]);
            game.Touch("ringFront2", "potato");
            Assert.Equal(ringFront_script.bulletResetPos, game.At("ringFront2").x);
            // Touching either half of a ring resets both halves and that slot's timer.
            Assert.Equal(ringFront_script.bulletResetPos, game.At("ringBack2").x);
            game.Touch("ringBack4", "potato");
            Assert.Equal(ringFront_script.bulletResetPos, game.At("ringFront4").x);
            Assert.Equal(0, ringFront_script.ringfrontMoveTimer[3]);
            game.Touch("shooterbullet5", "potato");
            Assert.Equal(-4, game.At("shooterbullet5").y);
        }
    }

    [Fact]
    public void GoodiesVanishWhenThePotatoTouchesThem()
    {
        using (Play game = new Play("Game_Scene", 1, "potatoRunHint1=1"))
        {
            game.TapMiddle();
            Assert.True(game.Shown("goodies1"));
            // The second tap moves the potato to the other platform, where it collects goodies1
            // within 0.2 seconds; its collider goes off with the sprite, while goodies2 stays
            // shown.
            game.TapMiddle();
            game.Wait(0.2f);
            Assert.False(game.Shown("goodies1"));
            Assert.False(game.Get("goodies1").GetComponent<CircleCollider2D>().enabled);
            Assert.True(game.Shown("goodies2"));
        }
    }

    [Fact]
    public void MinePlaysItsAngryStateOnlyWhenAFistTouchesIt()
    {
        using (Play game = new Play("Title_Scene"))
        {
            GameObject hand = new GameObject("hand");
            // A kinematic body and a box collider let the bare object make contact. Untagged, it
            // leaves the mine idle, so it is moved away for 0.1 seconds before being tagged fist
            // to start a new contact.
            hand.AddComponent<Rigidbody2D>().isKinematic = true;
            hand.AddComponent<BoxCollider2D>();
            game.Touch("hand", "mine");
            Assert.Equal("mine_idle", game.State("mine"));
            hand.transform.position = new Vector3(0, -4, 0);
            game.Wait(0.1f);
            hand.tag = "fist";
            game.Touch("hand", "mine");
            Assert.Equal("mine_angry", game.State("mine"));
        }
    }

    [Fact]
    public void LayoutScriptsSizeAndPlaceTheirSpritesAsSharesOfTheScreen()
    {
        using (Play game = new Play("Game_Scene"))
        {
            float half = 5.625f / 2;
            string[] skins = { "skin_default", "skin_white", "skin_pidg", "skin_cow", "skin_crab", "skin_broc", "skin_oni", "skin_corn", "skin_fish", "skin_egg" };
            for (int i = 0; i < skins.Length; i++)
            {
                Vector3 at = game.At(skins[i]);
                // Skins sit in rows of five. For i from 0 to 4, x runs from -1.875 to 1.875 in
                // steps of 0.9375 and y is -6; integer division by 5 puts i from 5 to 9 on the row
                // at -7.
                Assert.Equal(half * ((i % 5) - 2) / 3, at.x, 3);
                Assert.Equal(-6 - i / 5, at.y);
                Assert.Equal(-8, at.z);
                // Scales are shares of the screen: 0.14 of the 5.625 width is 0.7875, and 0.08 of
                // the 10 height is 0.8.
                Assert.Equal(5.625f * 0.14f, game.Get(skins[i]).transform.localScale.x, 3);
                Assert.Equal(10 * 0.08f, game.Get(skins[i]).transform.localScale.y, 3);
            }
            Assert.Equal(new Vector3(0, -9, -8), game.At("sfx_zap"));
            Assert.Equal(new Vector3(2, 2.2f, -5.9f), game.At("potatoSack"));
            Assert.Equal(5.625f * 0.1f, game.Get("potatoSack").transform.localScale.x, 3);
            Assert.Equal(0.7f, game.Get("potatoSack").transform.localScale.y, 3);
            Assert.Equal(new Vector3(0, 0, -5), game.At("bgBorder"));
            Assert.Equal(5.625f, game.Get("bgBorder").transform.localScale.x, 3);
            Assert.Equal(6, game.Get("bgBorder").transform.localScale.y, 3);
        }
    }
}
