// The host's scenes: each is built in code as the editor's scene would hold it, with blank placeholder art and silent sounds.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Engine.LoadScene throws for any name not registered here, so the scene Program takes from
    /// its first argument must be one of these four. The builder then runs on every load of that
    /// name and makes all of the scene's objects anew.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Logo_Scene", BuildLogo);
        Engine.RegisterScene("Title_Scene", BuildTitle);
        Engine.RegisterScene("IAP_Scene", BuildStore);
        Engine.RegisterScene("Game_Scene", BuildGame);
    }

    /// <summary>
    /// The cache is static and ignores case, so Art("Potato") and Art("potato") give the same
    /// Sprite object, and the same sprites serve every later scene load.
    /// </summary>
    static readonly Dictionary<string, Sprite> art = new Dictionary<string, Sprite>(StringComparer.OrdinalIgnoreCase);

    /// <summary>A blank placeholder sprite, one world unit square; one asset per name.</summary>
    static Sprite Art(string name)
    {
        if (!art.ContainsKey(name))
        {
            art[name] = new Sprite(name, 1, 1);
        }
        return art[name];
    }

    /// <summary>Fills every sprite field that a script leaves empty with the placeholder named after the field.</summary>
    static void ArtFor(MonoBehaviour script)
    {
        // GetFields with no flags lists only public fields, static ones included; private fields
        // are never filled and stay as the script leaves them.
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            // Only null Sprite fields are filled, so a sprite the builder or the script set
            // earlier is kept; a Sprite[] field does not match typeof(Sprite) and is skipped.
            if (field.FieldType == typeof(Sprite) && field.GetValue(script) == null)
            {
                field.SetValue(script, Art(field.Name));
            }
        }
    }

    static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject made = new GameObject(name);
        made.tag = tag;
        // Without a parent the object stays at the scene root.
        if (parent != null)
        {
            made.transform.SetParent(parent);
        }
        return made;
    }

    /// <summary>An object drawn with a placeholder sprite of its own name.</summary>
    static GameObject Drawn(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject made = Make(name, tag, parent);
        // The sprite is shared by name, so objects with the same name, such as the filler1 built
        // for the store and again for the game, draw one Sprite.
        made.AddComponent<SpriteRenderer>().sprite = Art(name);
        return made;
    }

    /// <summary>A drawn object with an animator.</summary>
    static GameObject Animated(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject made = Drawn(name, tag, parent);
        made.AddComponent<Animator>();
        return made;
    }

    /// <summary>A drawn object with a trigger box that taps and contacts find.</summary>
    static GameObject Button(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject made = Drawn(name, tag, parent);
        made.AddComponent<BoxCollider2D>().isTrigger = true;
        return made;
    }

    static T Script<T>(GameObject owner) where T : MonoBehaviour, new()
    {
        return owner.AddComponent<T>();
    }

    /// <summary>Attaches a script by its class name, for the numbered scripts of a pool.</summary>
    static MonoBehaviour Script(GameObject owner, string className)
    {
        // The true argument makes GetType throw when the game's assembly, found through
        // potato_script, has no class of that name. So every numbered script a loop asks for, like
        // ringFront1_script to ringFront5_script, must exist.
        return (MonoBehaviour)owner.AddComponent(typeof(potato_script).Assembly.GetType(className, true));
    }

    static Text Label(string name)
    {
        return Make(name).AddComponent<Text>();
    }

    static void Camera()
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        // The camera sits 10 units back on z, behind the -7 and -8 used for the skin window and
        // its buttons.
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    static void StoreManager()
    {
        // Only the logo and store scenes build this object, and each load of either makes a new
        // one, since LoadScene drops all earlier objects.
        Script<IAPManager>(Make("IAPManager"));
    }

    static void BuildLogo()
    {
        Camera();
        // This is the first scene Program loads when it gets no argument.
        Script<logo_script>(Drawn("logo"));
        StoreManager();
    }

    static void BuildTitle()
    {
        Camera();
        Script<leaderBrd_script>(Drawn("leaderboardButton"));
        Script<iapButton_script>(Drawn("storeButton"));
        // It is made with no sprite, so Describe leaves it out.
        Script<adObject_script>(Make("adObject"));
        GameObject mine = Button("mine");
        // The mine is the only title object given a position; the two buttons stay at the origin.
        mine.transform.position = new Vector3(0, 1.5f, -1);
        mine.AddComponent<Animator>().Play("mine_idle");
        Script<mine_script>(mine);
    }

    static void BuildStore()
    {
        Camera();
        GameObject panel = Drawn("storePanel");
        // The fields are set after AddComponent. That is in time because LoadScene sends Awake
        // only once the whole builder has returned, and Start waits for the first frame.
        IAP_script store = panel.AddComponent<IAP_script>();
        store.filler1 = Drawn("filler1");
        store.filler2 = Drawn("filler2");
        store.bubbleUp = Button("bubbleUp", "buyBubbleUp");
        store.doubleUp = Button("doubleUp", "buyDoubleUp");
        store.noAds = Button("noAds", "buyNoAds");
        store.iapBackButton = Button("iapBackButton", "iapBackButton");
        store.restorePurchase = Button("restorePurchase", "restorePurchase");
        StoreManager();
    }

    static void BuildGame()
    {
        Camera();
        // This is half the screen's width in world units for a view 10 units tall; for example,
        // 1080 wide by 1920 high gives 10 / 1920 * 1080 / 2 = 2.8125.
        float screenHalfWidth = 10f / Screen.height * Screen.width / 2;

        Text ninjaText = Label("ninjaText");
        GameObject potato = Drawn("potato", "potato");
        potato.transform.position = new Vector3(parameters_script.potatoX, 0, parameters_script.potatoZ);
        potato_script player = potato.AddComponent<potato_script>();
        potato.AddComponent<Animator>();
        // The solid circle comes first (Start disables it; round 4 lands with it), then the
        // trigger the hazards touch: a unit across, inside the 2-unit sprite.
        potato.AddComponent<CircleCollider2D>().radius = 0.24f;
        CircleCollider2D potatoTrigger = potato.AddComponent<CircleCollider2D>();
        potatoTrigger.radius = 0.24f;
        potatoTrigger.isTrigger = true;
        potato.AddComponent<Rigidbody2D>().isKinematic = true;
        potato.AddComponent<AudioSource>();
        potato.AddComponent<AudioSource>();

        player.ninjaText = ninjaText;
        player.rateGame = Drawn("rateGame");
        player.rateYes = Button("rateYes", "rateYes");
        player.rateNo = Button("rateNo", "rateNo");
        player.abilityDesc = Drawn("abilityDesc");
        player.hintObject = Button("hintObject", "hint_object");
        player.roundSound = new AudioClip[7];
        // Clip names count from 1 while the array counts from 0, so roundSound[0] is round1 and
        // roundSound[6] is round7.
        for (int i = 0; i < player.roundSound.Length; i++)
        {
            player.roundSound[i] = new AudioClip("round" + (i + 1));
        }
        player.friedSound = new AudioClip("fried");
        player.mineRoundCollSound = new AudioClip("mineRoundColl");
        player.ninjaWalkSound = new AudioClip("ninjaWalk");

        // The skin window and its buttons: the skins' and the zap sound's scripts lay out their
        // own buttons; the other sound buttons sit on two rows below them.
        GameObject window = Drawn("aestheticsWindow");
        window.transform.position = new Vector3(0, -7.5f, -7);
        // On the one-unit placeholder sprite, this makes the window the screen's full width and 5
        // units tall, so from its centre at y -7.5 it spans y -10 to -5.
        window.transform.localScale = new Vector3(screenHalfWidth * 2, 5, 1);
        Transform buttons = Make("aestheticsButtons").transform;
        player.aestheticsWindow = window;
        player.aestheticsButtons = buttons.gameObject;
        player.skin_default = Script<skindefault_script>(Button("skin_default", "skin_default", buttons)).gameObject;
        player.skin_white = Script<skinwhite_script>(Button("skin_white", "skin_white", buttons)).gameObject;
        player.skin_pidg = Script<skinpidg_script>(Button("skin_pidg", "skin_pidg", buttons)).gameObject;
        player.skin_cow = Script<skincow_script>(Button("skin_cow", "skin_cow", buttons)).gameObject;
        player.skin_crab = Script<skincrab_script>(Button("skin_crab", "skin_crab", buttons)).gameObject;
        player.skin_broc = Script<skinbroc_script>(Button("skin_broc", "skin_broc", buttons)).gameObject;
        player.skin_oni = Script<skinoni_script>(Button("skin_oni", "skin_oni", buttons)).gameObject;
        player.skin_corn = Script<skincorn_script>(Button("skin_corn", "skin_corn", buttons)).gameObject;
        player.skin_fish = Script<skinfish_script>(Button("skin_fish", "skin_fish", buttons)).gameObject;
        player.skin_egg = Script<skinegg_script>(Button("skin_egg", "skin_egg", buttons)).gameObject;
        // The order fixes every index used below. Index 7 must stay zap, since sfxzap_script and
        // player.sfx_zap take soundButtons[7], and each sfx_ field takes its own index.
        string[] sounds = { "default", "cat", "heart", "rainbow", "dna", "sun", "stick", "zap", "buni", "cny" };
        GameObject[] soundButtons = new GameObject[sounds.Length];
        for (int i = 0; i < sounds.Length; i++)
        {
            soundButtons[i] = Button("sfx_" + sounds[i], "sfx_" + sounds[i], buttons);
            // The buttons sit five to a row: (i % 5) - 2 runs from -2 to 2 across, and the integer
            // division i / 5 puts indexes 0-4 on y -8 and 5-9 on y -9. With a half width of
            // 2.8125, i = 0 sits at x -1.875 and i = 7 (zap) at x 0, y -9.
            soundButtons[i].transform.position = new Vector3(screenHalfWidth * ((i % 5) - 2) / 3, -8 - i / 5, -8);
            // Each button is 14 percent of the screen width by 0.8 units; at a half width of
            // 2.8125 that is 0.7875 wide, inside the 0.9375 step between columns.
            soundButtons[i].transform.localScale = new Vector3(screenHalfWidth * 2 * 0.14f, 10 * 0.08f, 1);
        }
        Script<sfxzap_script>(soundButtons[7]);
        player.sfx_default = soundButtons[0];
        player.sfx_cat = soundButtons[1];
        player.sfx_heart = soundButtons[2];
        player.sfx_rainbow = soundButtons[3];
        player.sfx_dna = soundButtons[4];
        player.sfx_sun = soundButtons[5];
        player.sfx_stick = soundButtons[6];
        player.sfx_zap = soundButtons[7];
        player.sfx_buni = soundButtons[8];
        player.sfx_cny = soundButtons[9];
        player.aestPotato = Animated("aestPotato", "Untagged", buttons);
        // The two preview objects stand side by side at x -1 and 1, above the sound button rows at
        // y -8 and -9.
        player.aestPotato.transform.position = new Vector3(-1, -5.3f, -8);
        player.aestSFX = Animated("aestSFX", "Untagged", buttons);
        player.aestSFX.transform.position = new Vector3(1, -5.3f, -8);
        player.skin_selection = Drawn("skin_selection");
        player.sfx_selection = Drawn("sfx_selection");

        GameObject sack = Button("potatoSack", "potatosack");
        Script<potatoSack_script>(sack);
        player.potatoSack = sack;

        // Round 8: three fire shooters between their right and left markers, and the bullets
        // they drop; only some of the shooter bullets have a script of their own.
        GameObject fireShooter = Make("fireShooter");
        GameObject fireShooterRight = Make("fireShooterRight");
        GameObject fireShooterLeft = Make("fireShooterLeft");
        // The right and left markers are bare objects with no sprite and stay at the origin, so
        // Describe lists only the shooters.
        for (int i = 1; i <= 3; i++)
        {
            Animated("fireShooter" + i, "Untagged", fireShooter.transform);
            Make("fireShooterRight" + i, "Untagged", fireShooterRight.transform);
            Make("fireShooterLeft" + i, "Untagged", fireShooterLeft.transform);
        }
        GameObject shooterBullet = Make("shooterBullet");
        Script<fireShooterBullet_script>(shooterBullet);
        for (int i = 1; i <= 12; i++)
        {
            GameObject bullet = Button("shooterbullet" + i, "bullet", shooterBullet.transform);
            bullet.AddComponent<Animator>();
            // Unlike Script(owner, className), this GetType overload returns null for a missing
            // class, so a bullet with no class of its own keeps just its sprite, trigger box and
            // Animator.
            Type script = typeof(potato_script).Assembly.GetType("shooterbullet" + i + "_script");
            if (script != null)
            {
                bullet.AddComponent(script);
            }
        }
        player.fireShooter = fireShooter;
        player.fireShooterRight = fireShooterRight;
        player.fireShooterLeft = fireShooterLeft;
        player.shooterBullet = shooterBullet;

        GameObject backButton = Button("backButton", "backbutton");
        player.backButton = backButton;

        GameObject mysteryBox = Button("mysteryBox");
        Animator boxAnimator = mysteryBox.AddComponent<Animator>();
        // The two calls chain box_anim into rollPrize, and rollPrize into box_opened.
        boxAnimator.AddTransition("box_anim", "rollPrize", 0.5f);
        boxAnimator.AddTransition("rollPrize", "box_opened", 1.0f);
        mysteryBox_script box = Script<mysteryBox_script>(mysteryBox);
        box.mysteryPrize = Drawn("mysteryPrize");
        // The box gets the same sack object the player script holds.
        box.potatoSack = sack;
        // The prizes in the order of the box's keys: white, cat, heart, rainbow, dna, pidg, sun,
        // stick, cow, crab, broc, oni, zap, buni, cny, corn, fish, egg.
        box.whichAest = new GameObject[] { player.skin_white, player.sfx_cat, player.sfx_heart, player.sfx_rainbow, player.sfx_dna,
            player.skin_pidg, player.sfx_sun, player.sfx_stick, player.skin_cow, player.skin_crab, player.skin_broc, player.skin_oni,
            player.sfx_zap, player.sfx_buni, player.sfx_cny, player.skin_corn, player.skin_fish, player.skin_egg };
        // The array is sized from whichAest, so prizeSprite[i] always pairs with whichAest[i].
        // Each sprite is named after its prize object, so prizeSprite[0] is prize_skin_white and
        // prizeSprite[12] is prize_sfx_zap.
        box.prizeSprite = new Sprite[box.whichAest.Length];
        for (int i = 0; i < box.whichAest.Length; i++)
        {
            box.prizeSprite[i] = Art("prize_" + box.whichAest[i].name);
        }
        player.mysteryBox = mysteryBox;

        // Ring pairs: the fire sits on the lower rim, so a hop clears it.
        GameObject ringFront = Make("ringFront");
        GameObject ringBack = Make("ringBack");
        for (int i = 1; i <= 5; i++)
        {
            GameObject front = Ring("ringFront" + i, ringFront.transform);
            GameObject back = Ring("ringBack" + i, ringBack.transform);
            // Both halves exist before either is wired, since each needs the other: ringFront3's
            // script gets ringBack3 as selfBackRing, and ringBack3's script gets ringFront3 as
            // selfFrontRing.
            Wire(Script(front, "ringFront" + i + "_script"), "selfBackRing", back);
            Wire(Script(back, "ringBack" + i + "_script"), "selfFrontRing", front);
        }
        // The two group objects get their own scripts only after the five pairs, and
        // ringFront_script is the one given the other group.
        Script<ringFront_script>(ringFront).ringBack = ringBack;
        Script<ringBack_script>(ringBack);
        player.ringFront = ringFront;
        player.ringBack = ringBack;

        GameObject bullets = Make("bullets");
        for (int i = 1; i <= 8; i++)
        {
            GameObject bullet = Animated("bullet" + i, "bullet", bullets.transform);
            bullet.AddComponent<CircleCollider2D>().isTrigger = true;
            // The tag bullet is shared with the rings and the falling fire; Script throws if any
            // of bullet1_script to bullet8_script is missing.
            Script(bullet, "bullet" + i + "_script");
        }
        GameObject fallingFire = Make("fallingFire");
        for (int i = 1; i <= 9; i++)
        {
            GameObject fire = Animated("fallingfire" + i, "bullet", fallingFire.transform);
            CircleCollider2D fireCollider = fire.AddComponent<CircleCollider2D>();
            fireCollider.isTrigger = true;
            // The falling fire's trigger radius is set to 0.3, while the numbered bullets keep the
            // collider's default.
            fireCollider.radius = 0.3f;
            Script(fire, "fallingfire" + i + "_script");
        }
        Script<fallingFire_script>(fallingFire);
        GameObject circleFire = Make("circleFire");
        GameObject squareFire = Make("squareFire");
        for (int i = 1; i <= 5; i++)
        {
            GameObject circle = Animated("circle" + i, "circle", circleFire.transform);
            // Circles and squares get a Rigidbody2D left non-kinematic, unlike the potato's
            // kinematic one, and each shape has its own tag, circle or square, rather than bullet.
            circle.AddComponent<Rigidbody2D>();
            circle.AddComponent<CircleCollider2D>().isTrigger = true;
            Script(circle, "circle" + i + "_script");
            GameObject square = Animated("square" + i, "square", squareFire.transform);
            square.AddComponent<Rigidbody2D>();
            square.AddComponent<BoxCollider2D>().isTrigger = true;
            Script(square, "square" + i + "_script");
        }
        // The shapes script sits on circleFire and reaches the squares and the potato through
        // these two fields.
        circleSquare_script shapes = Script<circleSquare_script>(circleFire);
        shapes.fireSquare = squareFire;
        shapes.potato = potato;
        player.bullets = bullets;
        player.fallingFire = fallingFire;
        player.circleFire = circleFire;
        player.squareFire = squareFire;

        bullet_script hazards = Script<bullet_script>(bullets);
        // The AudioSource goes on the same object as bullet_script, which gets the two
        // speed-change clips and the hazard groups built above.
        bullets.AddComponent<AudioSource>();
        hazards.speedupSound = new AudioClip("speedup");
        hazards.slowdownSound = new AudioClip("slowdown");
        hazards.speedChangeEffect = Animated("speedChangeEffect");
        hazards.ringFront = ringFront;
        hazards.ringBack = ringBack;
        hazards.fallingFire = fallingFire;
        hazards.circleFire = circleFire;
        hazards.squareFire = squareFire;

        GameObject ground = Drawn("groundPlatform", "groundPlatform");
        // This is a plain box, not a trigger like the Button boxes; in this scene the only other
        // solid collider is the potato's first circle.
        ground.AddComponent<BoxCollider2D>();
        player.groundPlatform = ground;
        GameObject lava = Button("hotLava", "lava");
        player.hotLava = lava;
        player.railwayTrack = Animated("railwayTrack");
        player.railwaySprite = Animated("railwaySprite");
        player.staticBg = Drawn("staticBg");
        GameObject shield = Button("backgroundShield", "bgShield");
        player.backgroundShield = shield;

        // The three parallax layers, three tiles each.
        GameObject backGround = Make("backGround");
        GameObject midground1 = Make("midground1");
        GameObject foreground = Make("foreground");
        for (int i = 1; i <= 3; i++)
        {
            // Drawn first gives each tile a sprite of its own name. It is swapped at once for one
            // shared sprite per layer, so the three tiles of a layer all draw the same sprite.
            Drawn("backGround_tile" + i, "Untagged", backGround.transform).GetComponent<SpriteRenderer>().sprite = Art("background1");
            Drawn("midground1_tile" + i, "Untagged", midground1.transform).GetComponent<SpriteRenderer>().sprite = Art("midground1_1");
            Drawn("foreground_tile" + i, "Untagged", foreground.transform).GetComponent<SpriteRenderer>().sprite = Art("foreground1");
        }
        background_script layers = Script<background_script>(backGround);
        // Only midground1_script has its empty Sprite fields filled here; background_script's are
        // filled at the end of the builder, and foreground_script's are not filled.
        ArtFor(Script<midground1_script>(midground1));
        Script<foreground_script>(foreground);
        player.backGround = backGround;
        player.midground1 = midground1;
        player.foreground = foreground;

        layers.ninjaText = ninjaText;
        layers.mysteryBox = mysteryBox;
        // filler1 and filler2 are new objects for this scene. Apart from them and the potato, each
        // field below points to an object the player script was given above, so both scripts act
        // on the same objects.
        layers.filler1 = Drawn("filler1");
        layers.filler2 = Drawn("filler2");
        layers.fireShooter = fireShooter;
        layers.fireShooterRight = fireShooterRight;
        layers.fireShooterLeft = fireShooterLeft;
        layers.shooterBullet = shooterBullet;
        layers.ringFront = ringFront;
        layers.ringBack = ringBack;
        layers.bullets = bullets;
        layers.fallingFire = fallingFire;
        layers.circleFire = circleFire;
        layers.squareFire = squareFire;
        layers.potato = potato;
        layers.staticBg = player.staticBg;
        layers.hotLava = lava;
        layers.groundPlatform = ground;
        layers.railwayTrack = player.railwayTrack;
        layers.railwaySprite = player.railwaySprite;
        layers.midground1 = midground1;
        layers.foreground = foreground;
        layers.backgroundShield = shield;

        // Goodies wait along the top lane; the first where the potato runs.
        GameObject goodies = Make("goodies");
        Script<goodies_script>(goodies).goodiesLogo = Drawn("goodiesLogo");
        for (int i = 1; i <= 5; i++)
        {
            GameObject goodie = Drawn("goodies" + i, "Untagged", goodies.transform);
            // The goodies sit one unit apart along x, starting from the potato's x: goodies1 is
            // where it runs and goodies5 is four units to the right.
            goodie.transform.position = new Vector3(parameters_script.potatoX + i - 1, parameters_script.topplatY + parameters_script.potatoPlatformYOffset, parameters_script.goodiesZ);
            // Width and height are fractions of the screen: its full width times
            // goodiesWidthScale, and the 10-unit view height times goodiesHeightScale.
            goodie.transform.localScale = new Vector3(screenHalfWidth * 2 * parameters_script.goodiesWidthScale, 10 * parameters_script.goodiesHeightScale, 1);
            goodie.AddComponent<CircleCollider2D>().isTrigger = true;
            Script(goodie, "goodies" + i + "_script");
        }

        player.highScoreText = Drawn("highScoreText");
        player.tapToRestart = Drawn("tapToRestart");
        player.gameOverText = Drawn("gameOverText");
        // The three values are Text labels, which Describe prints in its text section;
        // highScoreText and the other words above them are sprites.
        player.scoreValue = Label("scoreValue");
        player.highScoreValue = Label("highScoreValue");
        player.goodiesValue = Label("goodiesValue");
        player.specialButton = Drawn("specialButton");
        player.sfSprite = Animated("sfSprite");
        player.sfSprite2 = Animated("sfSprite2");
        player.sfSprite3 = Animated("sfSprite3");
        player.bubbleShield = Drawn("bubbleShield");
        GameObject randBubble = Drawn("randBubble", "randBubble");
        randBubble.AddComponent<CircleCollider2D>().isTrigger = true;
        Script<randBubble_script>(randBubble);
        player.randBubble = randBubble;

        // bgBorder keeps its script but is handed to no other script.
        Script<bgBorder_script>(Drawn("bgBorder"));
        // This runs last, after every sprite the builder sets itself, so those stay and only the
        // fields still null get placeholders named after the field.
        ArtFor(player);
        ArtFor(layers);
        ArtFor(box);
    }

    /// <summary>A ring half whose fire is a small box on the lower rim.</summary>
    static GameObject Ring(string name, Transform parent)
    {
        GameObject ring = Animated(name, "bullet", parent);
        BoxCollider2D rim = ring.AddComponent<BoxCollider2D>();
        rim.isTrigger = true;
        // At the object's own scale, the 0.15 by 0.2 box offset 0.3 down covers x from -0.075 to
        // 0.075 and y from -0.4 to -0.2 about the ring's centre.
        rim.size = new Vector2(0.15f, 0.2f);
        rim.offset = new Vector2(0, -0.3f);
        return ring;
    }

    static void Wire(MonoBehaviour script, string field, object value)
    {
        // GetField finds only public fields. A name the script lacks gives null, and SetValue on
        // it throws a NullReferenceException, so both ring classes must declare the fields Wire
        // names.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
