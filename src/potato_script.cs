using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System;
using UnityEngine.Purchasing;

public class potato_script : MonoBehaviour 
{
    public Text ninjaText;
    public static bool showNinjaText = false;

    public static bool noAdsEnabled;

    private int rateCounter;
    private int hasRated;
    private bool rateIsUp;

    private int interCounter;

    public GameObject rateGame;
    private SpriteRenderer rateRenderer;

    public GameObject rateYes;
    private SpriteRenderer rateYesRenderer;
    private BoxCollider2D rateYesColl;
    public GameObject rateNo;
    private SpriteRenderer rateNoRenderer;
    private BoxCollider2D rateNoColl;

    public GameObject abilityDesc;
    private SpriteRenderer abilityRenderer;
    public Sprite defaultAbility;
    public Sprite whiteAbility;
    public Sprite pidgAbility;
    public Sprite cowAbility;
    public Sprite crabAbility;
    public Sprite brocAbility;
    public Sprite oniAbility;
    public Sprite cornAbility;
    public Sprite fishAbility;
    public Sprite eggAbility;

    private bool waterSpecialist;
    private bool skySpecialist;
    private bool minesSpecialist;
    private bool lanesSpecialist;
    private bool forestSpecialist;
    private bool chutesSpecialist;
    private bool ovenSpecialist;
    private bool rushSpecialist;
    private bool briskSpecialist;

    private InterstitialAd interstitial;

    public GameObject hintObject;
    private SpriteRenderer hintRenderer;
    private BoxCollider2D hintCollider;
    private bool hintIsUp;
    private int potatoRunHint_1;
    private int potatoRunHint_2;
    private int potatoRunHint_3;
    private int potatoRunHint_4;
    private int potatoRunHint_5;
    private int potatoRunHint_6;
    private int potatoRunHint_7;
    private int potatoRunHint_8;
    public Sprite hint1;
    public Sprite hint2;
    public Sprite hint3;
    public Sprite hint4;
    public Sprite hint5;
    public Sprite hint6;
    public Sprite hint7;
    public Sprite hint8;

    private bool hasStarted;

    private AudioSource[] potatoAudioSrc;
    public AudioClip[] roundSound;
    public AudioClip friedSound;
    public AudioClip mineRoundCollSound;
    public AudioClip ninjaWalkSound;

    private string whichSprite;
    private string whichSFX;

    public static bool speedChangeEnabled;

    private bool bounceRight;
    private bool testDir;

    public GameObject skin_white;
    private SpriteRenderer skinWhiteRenderer;
    private BoxCollider2D skinWhiteCollider;

    public GameObject skin_pidg;
    private SpriteRenderer skinPidgRenderer;
    private BoxCollider2D skinPidgCollider;

    public GameObject skin_default;
    public GameObject sfx_default;

    public GameObject sfx_cat;
    private SpriteRenderer sfxCatRenderer;
    private BoxCollider2D sfxCatCollider;

    public GameObject sfx_dna;
    private SpriteRenderer sfxDnaRenderer;
    private BoxCollider2D sfxDnaCollider;

    public GameObject sfx_heart;
    private SpriteRenderer sfxHeartRenderer;
    private BoxCollider2D sfxHeartCollider;

    public GameObject sfx_rainbow;
    private SpriteRenderer sfxRainbowRenderer;
    private BoxCollider2D sfxRainbowCollider;

    public GameObject sfx_sun;
    private SpriteRenderer sfxSunRenderer;
    private BoxCollider2D sfxSunCollider;

    public GameObject sfx_stick;
    private SpriteRenderer sfxStickRenderer;
    private BoxCollider2D sfxStickCollider;

    public GameObject skin_cow;
    private SpriteRenderer skinCowRenderer;
    private BoxCollider2D skinCowCollider;
    public GameObject skin_crab;
    private SpriteRenderer skinCrabRenderer;
    private BoxCollider2D skinCrabCollider;
    public GameObject skin_broc;
    private SpriteRenderer skinBrocRenderer;
    private BoxCollider2D skinBrocCollider;
    public GameObject skin_oni;
    private SpriteRenderer skinOniRenderer;
    private BoxCollider2D skinOniCollider;
    public GameObject sfx_zap;
    private SpriteRenderer sfxZapRenderer;
    private BoxCollider2D sfxZapCollider;
    public GameObject sfx_buni;
    private SpriteRenderer sfxBuniRenderer;
    private BoxCollider2D sfxBuniCollider;
    public GameObject sfx_cny;
    private SpriteRenderer sfxCnyRenderer;
    private BoxCollider2D sfxCnyCollider;
    public GameObject skin_corn;
    private SpriteRenderer skinCornRenderer;
    private BoxCollider2D skinCornCollider;
    public GameObject skin_fish;
    private SpriteRenderer skinFishRenderer;
    private BoxCollider2D skinFishCollider;
    public GameObject skin_egg;
    private SpriteRenderer skinEggRenderer;
    private BoxCollider2D skinEggCollider;

    private int skinWhiteEnabled;
    private int skinPidgEnabled;
    private int skinCowEnabled;
    private int skinCrabEnabled;
    private int skinBrocEnabled;
    private int skinOniEnabled;
    private int skinCornEnabled;
    private int skinFishEnabled;
    private int skinEggEnabled;
    private int sfxCatEnabled;
    private int sfxHeartEnabled;
    private int sfxRainbowEnabled;
    private int sfxDnaEnabled;
    private int sfxSunEnabled;
    private int sfxStickEnabled;
    private int sfxZapEnabled;
    private int sfxBuniEnabled;
    private int sfxCnyEnabled;

    public GameObject skin_selection;
    private SpriteRenderer skinSelectRender;
    public GameObject sfx_selection;
    private SpriteRenderer sfxSelectRender;

    public GameObject aestPotato;
    private Animator aestpotatoAnim;
    public GameObject aestSFX;
    private Animator aestsfxAnim;

    public GameObject aestheticsWindow;
    private bool aestheticsUp;
    public GameObject aestheticsButtons;
    private Transform[] aestButtonChild;
    private float[] aestButtonOffsetY;
    public GameObject potatoSack;
    private SpriteRenderer sackRenderer;

    public GameObject fireShooter;
    private Transform[] fireShooterChild;
    private Animator[] fireShooterAnim;
    private SpriteRenderer[] fireShooterRenderer;
    public GameObject fireShooterRight;
    private Transform[] fireShooterRightChild;
    public GameObject fireShooterLeft;
    private Transform[] fireShooterLeftChild;
    private bool[] fireShooterDir;
    public static int fireShooterRightIndex;

    public GameObject shooterBullet;
    private Transform[] shooterBulletChild;
    private Animator[] shooterBulletAnim;
    static public float[] shooterBulletSpawnTimer;
    private float shooterBulletSpawnTimerValue = 0.5f;
    static public int[] shooterBulletCounter;
    static public bool moveshooterBullets;

    public GameObject backButton;
    private SpriteRenderer backButtonRenderer;

    public GameObject mysteryBox;
    private Animator boxAnimator;

    public GameObject ringFront;
    private Transform[] ringFrontChild;
    public GameObject ringBack;
    private Transform[] ringBackChild;
    static public bool moveRing;

    public GameObject bullets;
    private Transform[] bulletChild;
    private Animator[] bulletAnimator;
    static public bool moveBullets;

    public GameObject fallingFire;
    private Transform[] fallingFireChild;
    private Animator[] fallingFireAnimator;
    static public bool moveFallingFire;

    public GameObject circleFire;
    private Transform[] circleFireChild;
    private Rigidbody2D[] circleFireRigid;
    public GameObject squareFire;
    private Transform[] squareFireChild;
    private Rigidbody2D[] squareFireRigid;
    static public bool moveCircleSquare;

    public GameObject groundPlatform;
    private SpriteRenderer groundRenderer;
    private BoxCollider2D groundCollider;

    public GameObject backGround;
    private Transform[] backGroundChild;
    private SpriteRenderer[] backGroundRenderer;
    static public bool moveBackground;
    public Sprite backGround1;
    public GameObject midground1;
    private Transform[] midground1Child;
    private SpriteRenderer[] midground1Renderer;
    public Sprite midground1_1;
    public GameObject foreground;
    private Transform[] foregroundChild;
    private SpriteRenderer[] foregroundRenderer;
    public Sprite foreground1;

    public GameObject staticBg;
    private SpriteRenderer staticBgRenderer;

    public GameObject backgroundShield;

    public GameObject highScoreText;
    private SpriteRenderer highScoreRenderer;
    public GameObject tapToRestart;
    private SpriteRenderer restartRenderer;

    public GameObject gameOverText;
    private SpriteRenderer gameOverRenderer;

    public Text scoreValue;
    public Text highScoreValue;

    private float scoreTimer;
    static public int runDistance = 0;
    static public int currentHighScore = 0;
    private bool startScore;

    public Text goodiesValue;
    static public int currentGoodies;

    private float gravityValue;
    private float gravityValue2;
    private float upVelocity;
    private float upVelocity2;
    private float xVelocity;
    private float timeToMaxHeight;
    private float xBounceDist;

    static public bool gameOver = false;
    static public bool startEnabled = true;

    public GameObject specialButton;

    private Animator potatoAnimator;
    private SpriteRenderer potatoRenderer;
    private CircleCollider2D potatoCollider;
    private Rigidbody2D potatoRigid;
    static public bool gameStarted;

    public GameObject sfSprite;
    private Animator sfAnimator;
    private SpriteRenderer sfRenderer;
    public GameObject sfSprite2;
    private Animator sfAnimator2;
    public GameObject sfSprite3;
    private Animator sfAnimator3;

    static public bool bubbleEnabled;
    public GameObject bubbleShield;
    private SpriteRenderer bubbleRenderer;
    public GameObject randBubble;
    static public bool moveRandBubble;
    private int randBubbleMax;
    public bool dummy;

    public GameObject hotLava;
    private SpriteRenderer lavaRenderer;
    private BoxCollider2D lavaCollider;

    public GameObject railwayTrack;
    private SpriteRenderer railwayRenderer;
    private Animator railwayAnimator;
    public GameObject railwaySprite;
    private SpriteRenderer railwaySpriteRenderer;
    private Animator railwaySpriteAnimator;

    private Vector3 worldDimens;
    private float worldScreenWidth;
    private float worldScreenHeight;
    private bool moveUp;
    private bool movingRight;
    private bool isCircle;
    static public bool bubbledUp;
    private bool onGround;
    private bool isChangingLv;
    static public float bulletResetPos;
    static public int roundNumber;

    private void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start ()
	{
        showNinjaText = false;
        ninjaText.text = string.Empty;

        skySpecialist = false;
        minesSpecialist = false;
        lanesSpecialist = false;
        forestSpecialist = false;
        chutesSpecialist = false;
        ovenSpecialist = false;
        rushSpecialist = false;
        briskSpecialist = false;
        waterSpecialist = false;

        RequestInterstitial();

        randBubbleMax = 4;

        worldDimens = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, Screen.height, 0));
		
		worldScreenHeight = Camera.main.orthographicSize * 2;

		worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        rateRenderer = rateGame.transform.GetComponent<SpriteRenderer>();
        float rateWidth = rateRenderer.sprite.bounds.size.x;
        float rateHeight = rateRenderer.sprite.bounds.size.y;
        rateGame.transform.localScale = new Vector3(worldScreenWidth / rateWidth, worldScreenHeight / rateHeight * 0.6f, 1);
        rateGame.transform.position = new Vector3(0, 0, -6);
        rateYesRenderer = rateYes.transform.GetComponent<SpriteRenderer>();
        rateNoRenderer = rateNo.transform.GetComponent<SpriteRenderer>();
        rateYesColl = rateYes.transform.GetComponent<BoxCollider2D>();
        rateNoColl = rateNo.transform.GetComponent<BoxCollider2D>();
        float rateButtonYesWidth = rateYesRenderer.sprite.bounds.size.x;
        float rateButtonYesHeight = rateYesRenderer.sprite.bounds.size.y;
        float rateButtonNoWidth = rateNoRenderer.sprite.bounds.size.x;
        float rateButtonNoHeight = rateNoRenderer.sprite.bounds.size.y;
        rateYes.transform.localScale = new Vector3(worldScreenWidth / rateButtonYesWidth * 0.2f, worldScreenHeight / rateButtonYesHeight * 0.12f, 1);
        rateYes.transform.position = new Vector3(-0.7f, 0.25f, -7);
        rateNo.transform.localScale = new Vector3(worldScreenWidth / rateButtonNoWidth * 0.2f, worldScreenHeight / rateButtonNoHeight * 0.12f, 1);
        rateNo.transform.position = new Vector3(0.7f, 0.25f, -7);
        rateRenderer.enabled = false;
        rateYesRenderer.enabled = rateRenderer.enabled;
        rateYesColl.enabled = rateRenderer.enabled;
        rateNoRenderer.enabled = rateRenderer.enabled;
        rateNoColl.enabled = rateRenderer.enabled;
        rateIsUp = false;

        hintRenderer = hintObject.transform.GetComponent<SpriteRenderer>();
        hintCollider = hintObject.transform.GetComponent<BoxCollider2D>();
        float hintWidth = hintRenderer.sprite.bounds.size.x;
        float hintHeight = hintRenderer.sprite.bounds.size.y;
        hintObject.transform.localScale = new Vector3(worldScreenWidth / hintWidth, worldScreenHeight / hintHeight * 0.6f, 1);
        hintObject.transform.position = new Vector3(0, 0, -6);
        hintRenderer.enabled = false;
        hintCollider.enabled = false;
        hintIsUp = false;

        abilityRenderer = abilityDesc.transform.GetComponent<SpriteRenderer>();
        float abilityWidth = abilityRenderer.sprite.bounds.size.x;
        float abilityHeight = abilityRenderer.sprite.bounds.size.y;
        abilityDesc.transform.localScale = new Vector3(worldScreenWidth / abilityWidth, worldScreenHeight / abilityHeight * 0.14f, 1);

        abilityDesc.transform.position = new Vector3(0, 3.7f, -6.1f);
        abilityRenderer.enabled = false;

        if (PlayerPrefs.HasKey("potatoRunRateCounter"))
        {
            rateCounter = PlayerPrefs.GetInt("potatoRunRateCounter");
        }
        else
        {
            rateCounter = 0;
            PlayerPrefs.SetInt("potatoRunRateCounter", rateCounter);
        }
        if (PlayerPrefs.HasKey("potatoRunHasRated"))
        {
            hasRated = PlayerPrefs.GetInt("potatoRunHasRated");
        }
        else
        {
            hasRated = 0;
            PlayerPrefs.SetInt("potatoRunHasRated", hasRated);
        }
        if (PlayerPrefs.HasKey("potatoRunInterCounter"))
        {
            interCounter = PlayerPrefs.GetInt("potatoRunInterCounter");
        }
        else
        {
            interCounter = 0;
            PlayerPrefs.SetInt("potatoRunInterCounter", interCounter);
        }
        if (PlayerPrefs.HasKey("potatoRunHint1"))
        {
            potatoRunHint_1 = PlayerPrefs.GetInt("potatoRunHint1");
        }
        else
        {
            potatoRunHint_1 = 0;
            PlayerPrefs.SetInt("potatoRunHint1", potatoRunHint_1);
        }
        if (PlayerPrefs.HasKey("potatoRunHint2"))
        {
            potatoRunHint_2 = PlayerPrefs.GetInt("potatoRunHint2");
        }
        else
        {
            potatoRunHint_2 = 0;
            PlayerPrefs.SetInt("potatoRunHint2", potatoRunHint_2);
        }
        if (PlayerPrefs.HasKey("potatoRunHint3"))
        {
            potatoRunHint_3 = PlayerPrefs.GetInt("potatoRunHint3");
        }
        else
        {
            potatoRunHint_3 = 0;
            PlayerPrefs.SetInt("potatoRunHint3", potatoRunHint_3);
        }
        if (PlayerPrefs.HasKey("potatoRunHint4"))
        {
            potatoRunHint_4 = PlayerPrefs.GetInt("potatoRunHint4");
        }
        else
        {
            potatoRunHint_4 = 0;
            PlayerPrefs.SetInt("potatoRunHint4", potatoRunHint_4);
        }
        if (PlayerPrefs.HasKey("potatoRunHint5"))
        {
            potatoRunHint_5 = PlayerPrefs.GetInt("potatoRunHint5");
        }
        else
        {
            potatoRunHint_5 = 0;
            PlayerPrefs.SetInt("potatoRunHint5", potatoRunHint_5);
        }
        if (PlayerPrefs.HasKey("potatoRunHint6"))
        {
            potatoRunHint_6 = PlayerPrefs.GetInt("potatoRunHint6");
        }
        else
        {
            potatoRunHint_6 = 0;
            PlayerPrefs.SetInt("potatoRunHint6", potatoRunHint_6);
        }
        if (PlayerPrefs.HasKey("potatoRunHint7"))
        {
            potatoRunHint_7 = PlayerPrefs.GetInt("potatoRunHint7");
        }
        else
        {
            potatoRunHint_7 = 0;
            PlayerPrefs.SetInt("potatoRunHint7", potatoRunHint_7);
        }
        if (PlayerPrefs.HasKey("potatoRunHint8"))
        {
            potatoRunHint_8 = PlayerPrefs.GetInt("potatoRunHint8");
        }
        else
        {
            potatoRunHint_8 = 0;
            PlayerPrefs.SetInt("potatoRunHint8", potatoRunHint_8);
        }
        skinWhiteRenderer = skin_white.transform.GetComponent<SpriteRenderer>();
        skinPidgRenderer = skin_pidg.transform.GetComponent<SpriteRenderer>();
        skinCowRenderer = skin_cow.transform.GetComponent<SpriteRenderer>();
        skinCrabRenderer = skin_crab.transform.GetComponent<SpriteRenderer>();
        skinBrocRenderer = skin_broc.transform.GetComponent<SpriteRenderer>();
        skinOniRenderer = skin_oni.transform.GetComponent<SpriteRenderer>();
        skinCornRenderer = skin_corn.transform.GetComponent<SpriteRenderer>();
        skinFishRenderer = skin_fish.transform.GetComponent<SpriteRenderer>();
        skinEggRenderer = skin_egg.transform.GetComponent<SpriteRenderer>();

        sfxCatRenderer = sfx_cat.transform.GetComponent<SpriteRenderer>();
        sfxDnaRenderer = sfx_dna.transform.GetComponent<SpriteRenderer>();
        sfxHeartRenderer = sfx_heart.transform.GetComponent<SpriteRenderer>();
        sfxRainbowRenderer = sfx_rainbow.transform.GetComponent<SpriteRenderer>();
        sfxSunRenderer = sfx_sun.transform.GetComponent<SpriteRenderer>();
        sfxStickRenderer = sfx_stick.transform.GetComponent<SpriteRenderer>();
        sfxZapRenderer = sfx_zap.transform.GetComponent<SpriteRenderer>();
        sfxBuniRenderer = sfx_buni.transform.GetComponent<SpriteRenderer>();
        sfxCnyRenderer = sfx_cny.transform.GetComponent<SpriteRenderer>();

        skinWhiteCollider = skin_white.transform.GetComponent<BoxCollider2D>();
        skinPidgCollider = skin_pidg.transform.GetComponent<BoxCollider2D>();
        skinCowCollider = skin_cow.transform.GetComponent<BoxCollider2D>();
        skinCrabCollider = skin_crab.transform.GetComponent<BoxCollider2D>();
        skinBrocCollider = skin_broc.transform.GetComponent<BoxCollider2D>();
        skinOniCollider = skin_oni.transform.GetComponent<BoxCollider2D>();
        skinCornCollider = skin_corn.transform.GetComponent<BoxCollider2D>();
        skinFishCollider = skin_fish.transform.GetComponent<BoxCollider2D>();
        skinEggCollider = skin_egg.transform.GetComponent<BoxCollider2D>();

        sfxCatCollider = sfx_cat.transform.GetComponent<BoxCollider2D>();
        sfxDnaCollider = sfx_dna.transform.GetComponent<BoxCollider2D>();
        sfxHeartCollider = sfx_heart.transform.GetComponent<BoxCollider2D>();
        sfxRainbowCollider = sfx_rainbow.transform.GetComponent<BoxCollider2D>();
        sfxSunCollider = sfx_sun.transform.GetComponent<BoxCollider2D>();
        sfxStickCollider = sfx_stick.transform.GetComponent<BoxCollider2D>();
        sfxZapCollider = sfx_zap.transform.GetComponent<BoxCollider2D>();
        sfxBuniCollider = sfx_buni.transform.GetComponent<BoxCollider2D>();
        sfxCnyCollider = sfx_cny.transform.GetComponent<BoxCollider2D>();

        if (PlayerPrefs.HasKey("potatoRunskinWhite"))
        {
            skinWhiteEnabled = PlayerPrefs.GetInt("potatoRunskinWhite");
            if (skinWhiteEnabled == 1)
            {
                skinWhiteRenderer.enabled = true;
            }
            else
            {
                skinWhiteRenderer.enabled = false;
            }
        }
        else
        {
            skinWhiteRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinPidg"))
        {
            skinPidgEnabled = PlayerPrefs.GetInt("potatoRunskinPidg");
            if (skinPidgEnabled == 1)
            {
                skinPidgRenderer.enabled = true;
            }
            else
            {
                skinPidgRenderer.enabled = false;
            }
        }
        else
        {
            skinPidgRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinCow"))
        {
            skinCowEnabled = PlayerPrefs.GetInt("potatoRunskinCow");
            if (skinCowEnabled == 1)
            {
                skinCowRenderer.enabled = true;
            }
            else
            {
                skinCowRenderer.enabled = false;
            }
        }
        else
        {
            skinCowRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinCrab"))
        {
            skinCrabEnabled = PlayerPrefs.GetInt("potatoRunskinCrab");
            if (skinCrabEnabled == 1)
            {
                skinCrabRenderer.enabled = true;
            }
            else
            {
                skinCrabRenderer.enabled = false;
            }
        }
        else
        {
            skinCrabRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinBroc"))
        {
            skinBrocEnabled = PlayerPrefs.GetInt("potatoRunskinBroc");
            if (skinBrocEnabled == 1)
            {
                skinBrocRenderer.enabled = true;
            }
            else
            {
                skinBrocRenderer.enabled = false;
            }
        }
        else
        {
            skinBrocRenderer.enabled = false;
        }
       
        if (PlayerPrefs.HasKey("potatoRunsfxCat"))
        {
            sfxCatEnabled = PlayerPrefs.GetInt("potatoRunsfxCat");
            if (sfxCatEnabled == 1)
            {
                sfxCatRenderer.enabled = true;
            }
            else
            {
                sfxCatRenderer.enabled = false;
            }
        }
        else
        {
            sfxCatRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxHeart"))
        {
            sfxHeartEnabled = PlayerPrefs.GetInt("potatoRunsfxHeart");
            if (sfxHeartEnabled == 1)
            {
                sfxHeartRenderer.enabled = true;
            }
            else
            {
                sfxHeartRenderer.enabled = false;
            }
        }
        else
        {
            sfxHeartRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxRainbow"))
        {
            sfxRainbowEnabled = PlayerPrefs.GetInt("potatoRunsfxRainbow");
            if (sfxRainbowEnabled == 1)
            {
                sfxRainbowRenderer.enabled = true;
            }
            else
            {
                sfxRainbowRenderer.enabled = false;
            }
        }
        else
        {
            sfxRainbowRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxDna"))
        {
            sfxDnaEnabled = PlayerPrefs.GetInt("potatoRunsfxDna");
            if (sfxDnaEnabled == 1)
            {
                sfxDnaRenderer.enabled = true;
            }
            else
            {
                sfxDnaRenderer.enabled = false;
            }
        }
        else
        {
            sfxDnaRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxSun"))
        {
            sfxSunEnabled = PlayerPrefs.GetInt("potatoRunsfxSun");
            if (sfxSunEnabled == 1)
            {
                sfxSunRenderer.enabled = true;
            }
            else
            {
                sfxSunRenderer.enabled = false;
            }
        }
        else
        {
            sfxSunRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxStick"))
        {
            sfxStickEnabled = PlayerPrefs.GetInt("potatoRunsfxStick");
            if (sfxStickEnabled == 1)
            {
                sfxStickRenderer.enabled = true;
            }
            else
            {
                sfxStickRenderer.enabled = false;
            }
        }
        else
        {
            sfxStickRenderer.enabled = false;
        }

        if (PlayerPrefs.HasKey("potatoRunskinOni"))
        {
            skinOniEnabled = PlayerPrefs.GetInt("potatoRunskinOni");
            if (skinOniEnabled == 1)
            {
                skinOniRenderer.enabled = true;
            }
            else
            {
                skinOniRenderer.enabled = false;
            }
        }
        else
        {
            skinOniRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinCorn"))
        {
            skinCornEnabled = PlayerPrefs.GetInt("potatoRunskinCorn");
            if (skinCornEnabled == 1)
            {
                skinCornRenderer.enabled = true;
            }
            else
            {
                skinCornRenderer.enabled = false;
            }
        }
        else
        {
            skinCornRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinFish"))
        {
            skinFishEnabled = PlayerPrefs.GetInt("potatoRunskinFish");
            if (skinFishEnabled == 1)
            {
                skinFishRenderer.enabled = true;
            }
            else
            {
                skinFishRenderer.enabled = false;
            }
        }
        else
        {
            skinFishRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunskinEgg"))
        {
            skinEggEnabled = PlayerPrefs.GetInt("potatoRunskinEgg");
            if (skinEggEnabled == 1)
            {
                skinEggRenderer.enabled = true;
            }
            else
            {
                skinEggRenderer.enabled = false;
            }
        }
        else
        {
            skinEggRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxZap"))
        {
            sfxZapEnabled = PlayerPrefs.GetInt("potatoRunsfxZap");
            if (sfxZapEnabled == 1)
            {
                sfxZapRenderer.enabled = true;
            }
            else
            {
                sfxZapRenderer.enabled = false;
            }
        }
        else
        {
            sfxZapRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxBuni"))
        {
            sfxBuniEnabled = PlayerPrefs.GetInt("potatoRunsfxBuni");
            if (sfxBuniEnabled == 1)
            {
                sfxBuniRenderer.enabled = true;
            }
            else
            {
                sfxBuniRenderer.enabled = false;
            }
        }
        else
        {
            sfxBuniRenderer.enabled = false;
        }
        if (PlayerPrefs.HasKey("potatoRunsfxCny"))
        {
            sfxCnyEnabled = PlayerPrefs.GetInt("potatoRunsfxCny");
            if (sfxCnyEnabled == 1)
            {
                sfxCnyRenderer.enabled = true;
            }
            else
            {
                sfxCnyRenderer.enabled = false;
            }
        }
        else
        {
            sfxCnyRenderer.enabled = false;
        }
        skinWhiteCollider.enabled = skinWhiteRenderer.enabled;
        skinPidgCollider.enabled = skinPidgRenderer.enabled;
        skinCowCollider.enabled = skinCowRenderer.enabled;
        skinCrabCollider.enabled = skinCrabRenderer.enabled;
        skinBrocCollider.enabled = skinBrocRenderer.enabled;
        skinOniCollider.enabled = skinOniRenderer.enabled;
        skinCornCollider.enabled = skinCornRenderer.enabled;
        skinFishCollider.enabled = skinFishRenderer.enabled;
        skinEggCollider.enabled = skinEggRenderer.enabled;

        sfxCatCollider.enabled = sfxCatRenderer.enabled;
        sfxDnaCollider.enabled = sfxDnaRenderer.enabled;
        sfxHeartCollider.enabled = sfxHeartRenderer.enabled;
        sfxRainbowCollider.enabled = sfxRainbowRenderer.enabled;
        sfxSunCollider.enabled = sfxSunRenderer.enabled;
        sfxStickCollider.enabled = sfxStickRenderer.enabled;
        sfxZapCollider.enabled = sfxZapRenderer.enabled;
        sfxBuniCollider.enabled = sfxBuniRenderer.enabled;
        sfxCnyCollider.enabled = sfxCnyRenderer.enabled;

        hasStarted = false;
        bulletResetPos = worldDimens.x + 2;
        speedChangeEnabled = false;
        moveUp = false;
        movingRight = true;
        bounceRight = true;
        onGround = false;
        isCircle = true;
        moveBullets = false;
        moveRing = false;
        moveFallingFire = false;
        moveCircleSquare = false;
        moveshooterBullets = false;
        moveBackground = false;
        whichSprite = "potato";
        whichSFX = "default";

        fireShooterRightIndex = fireShooter.transform.childCount - 1;

        scoreTimer = 0;
        startScore = false;
        runDistance = 0;
        isChangingLv = false;
        startEnabled = true;
        roundNumber = 1;
        gameOver = false;
        gameStarted = false;
        aestheticsUp = false;
        potatoAnimator = GetComponent<Animator>();
        potatoRenderer = GetComponent<SpriteRenderer>();
        potatoCollider = GetComponent<CircleCollider2D>();
        potatoAudioSrc = GetComponents<AudioSource>();
        potatoCollider.enabled = false;
        potatoRigid = GetComponent<Rigidbody2D>();
        transform.position = new Vector3(parameters_script.potatoX, parameters_script.midplatY + parameters_script.potatoPlatformYOffset, parameters_script.potatoZ);
        potatoAnimator.Play(whichSprite + "_idle");
        float potatoWidth = potatoRenderer.sprite.bounds.size.x;
        float potatoHeight = potatoRenderer.sprite.bounds.size.y;
        transform.localScale = new Vector3(worldScreenWidth / potatoWidth * parameters_script.potatoWidthScale, worldScreenHeight / potatoHeight * parameters_script.potatoHeightScale, 1);

        bubbleRenderer = bubbleShield.GetComponent<SpriteRenderer>();
        bubbledUp = bubbleEnabled;
        bubbleRenderer.enabled = bubbledUp;

        if (potatoRunHint_1 == 0)
        {
            potatoRenderer.enabled = false;
            bubbleRenderer.enabled = false;
            hintIsUp = true;
            hintRenderer.sprite = hint1;
            hintRenderer.enabled = true;
            hintCollider.enabled = true;
        }
        sfAnimator = sfSprite.GetComponent<Animator>();
        sfRenderer = sfSprite.GetComponent<SpriteRenderer>();
        sfAnimator2 = sfSprite2.GetComponent<Animator>();
        sfAnimator2.Play(whichSFX + "_anim");
        sfAnimator3 = sfSprite3.GetComponent<Animator>();

        aestpotatoAnim = aestPotato.GetComponent<Animator>();
        aestsfxAnim = aestSFX.GetComponent<Animator>();
        aestpotatoAnim.Play("potato_empty");
        aestsfxAnim.Play("default_anim");

        aestButtonChild = new Transform[aestheticsButtons.transform.childCount];
        aestButtonOffsetY = new float[aestheticsButtons.transform.childCount];
        for (int i = 0; i < aestheticsButtons.transform.childCount; i++)
        {
            aestButtonChild[i] = aestheticsButtons.transform.GetChild(i);
        }

        sackRenderer = potatoSack.GetComponent<SpriteRenderer>();

        skinSelectRender = skin_selection.GetComponent<SpriteRenderer>();
        float skinSelectWidth = skinSelectRender.sprite.bounds.size.x;
        float skinSelectHeight = skinSelectRender.sprite.bounds.size.y;

        sfxSelectRender = sfx_selection.GetComponent<SpriteRenderer>();
        float sfxSelectWidth = sfxSelectRender.sprite.bounds.size.x;
        float sfxSelectHeight = sfxSelectRender.sprite.bounds.size.y;

        skin_selection.transform.localScale = new Vector3(worldScreenWidth / skinSelectWidth * 0.15f, worldScreenHeight / skinSelectHeight * 0.09f, 1);
        sfx_selection.transform.localScale = new Vector3(worldScreenWidth / sfxSelectWidth * 0.15f, worldScreenHeight / sfxSelectHeight * 0.09f, 1);
        skin_selection.transform.position = new Vector3(5, 5, -8.1f);
        sfx_selection.transform.position = new Vector3(5, 5, -8.1f);

        staticBgRenderer = staticBg.transform.GetComponent<SpriteRenderer>();

        lavaRenderer = hotLava.transform.GetComponent<SpriteRenderer>();
        lavaCollider = hotLava.transform.GetComponent<BoxCollider2D>();
        railwayRenderer = railwayTrack.transform.GetComponent<SpriteRenderer>();
        railwayAnimator = railwayTrack.transform.GetComponent<Animator>();
        railwaySpriteRenderer = railwaySprite.transform.GetComponent<SpriteRenderer>();
        railwaySpriteAnimator = railwaySprite.transform.GetComponent<Animator>();

        restartRenderer = tapToRestart.GetComponent<SpriteRenderer>();
        gameOverRenderer = gameOverText.GetComponent<SpriteRenderer>();
        highScoreRenderer = highScoreText.GetComponent<SpriteRenderer>();
        groundRenderer = groundPlatform.GetComponent<SpriteRenderer>();
        groundCollider = groundPlatform.GetComponent<BoxCollider2D>();
        float highScoreWidth = highScoreRenderer.sprite.bounds.size.x;
        float highScoreHeight = highScoreRenderer.sprite.bounds.size.y;
        highScoreText.transform.localScale = new Vector3 (worldScreenWidth / highScoreWidth * 0.4f, worldScreenHeight / highScoreHeight * 0.04f, 1);
        highScoreText.transform.position = new Vector3(0, -3.5f, -6.9f);
        float restartWidth = restartRenderer.sprite.bounds.size.x;
        float restartHeight = restartRenderer.sprite.bounds.size.y;
        tapToRestart.transform.localScale = new Vector3(worldScreenWidth / restartWidth * 0.5f, worldScreenHeight / restartHeight * 0.05f, 1);
        float gameOverWidth = gameOverRenderer.sprite.bounds.size.x;
        float gameOverHeight = gameOverRenderer.sprite.bounds.size.y;
        gameOverText.transform.localScale = new Vector3(worldScreenWidth / gameOverWidth * 0.5f, worldScreenHeight / gameOverHeight * 0.2f, 1);

        float sfWidth = sfRenderer.sprite.bounds.size.x;
        float sfHeight = sfRenderer.sprite.bounds.size.y;
        sfSprite.transform.localScale = new Vector3(worldScreenWidth / sfWidth * parameters_script.potatoWidthScale, worldScreenHeight / sfHeight * parameters_script.potatoHeightScale, 1);
        sfSprite2.transform.localScale = new Vector3(worldScreenWidth / sfWidth * parameters_script.potatoWidthScale, worldScreenHeight / sfHeight * parameters_script.potatoHeightScale, 1);
        sfSprite3.transform.localScale = new Vector3(worldScreenWidth / sfWidth * parameters_script.potatoWidthScale, worldScreenHeight / sfHeight * parameters_script.potatoHeightScale, 1);

        float bubbleWidth = bubbleRenderer.sprite.bounds.size.x;
        float bubbleHeight = bubbleRenderer.sprite.bounds.size.y;
        bubbleShield.transform.localScale = new Vector3(worldScreenWidth / bubbleWidth * parameters_script.potatoWidthScale * 1.2f, worldScreenHeight / bubbleHeight * parameters_script.potatoHeightScale * 1.2f, 1);
        randBubble.transform.localScale = new Vector3(worldScreenWidth / bubbleWidth * parameters_script.potatoWidthScale * 1.2f, worldScreenHeight / bubbleHeight * parameters_script.potatoHeightScale * 1.2f, 1);
        randBubble.transform.position = new Vector3(7, 0, parameters_script.potatoZ);
        moveRandBubble = false;


        bulletChild = new Transform[bullets.transform.childCount];
        bulletAnimator = new Animator[bullets.transform.childCount];

        for (int i = 0; i < bullets.transform.childCount; i++)
        {
            bulletChild[i] = bullets.transform.GetChild(i);
            bulletAnimator[i] = bulletChild[i].GetComponent<Animator>();
        }

        fallingFireChild = new Transform[fallingFire.transform.childCount];
        fallingFireAnimator = new Animator[fallingFire.transform.childCount];

        for (int i = 0; i < fallingFire.transform.childCount; i++)
        {
            fallingFireChild[i] = fallingFire.transform.GetChild(i);
            fallingFireAnimator[i] = fallingFireChild[i].GetComponent<Animator>();
        }

        circleFireChild = new Transform[circleFire.transform.childCount];
        circleFireRigid = new Rigidbody2D[circleFire.transform.childCount];
        squareFireChild = new Transform[squareFire.transform.childCount];
        squareFireRigid = new Rigidbody2D[squareFire.transform.childCount];

        for (int i = 0; i < circleFire.transform.childCount; i++)
        {
            circleFireChild[i] = circleFire.transform.GetChild(i);
            circleFireRigid[i] = circleFireChild[i].GetComponent<Rigidbody2D>();
        }
        for (int i = 0; i < squareFire.transform.childCount; i++)
        {
            squareFireChild[i] = squareFire.transform.GetChild(i);
            squareFireRigid[i] = squareFireChild[i].GetComponent<Rigidbody2D>();
        }

        staticBgRenderer.enabled = false;

        lavaRenderer.enabled = false;
        lavaCollider.enabled = false;
        railwayRenderer.enabled = false;
        railwayAnimator.enabled = false;
        railwaySpriteRenderer.enabled = false;
        railwaySpriteAnimator.enabled = false;

        potatoRigid.isKinematic = true;
        gameOverRenderer.enabled = false;
		restartRenderer.enabled = false;

        backButtonRenderer = backButton.transform.GetComponent<SpriteRenderer>();
        float backButtonWidth = backButtonRenderer.sprite.bounds.size.x;
        float backButtonHeight = backButtonRenderer.sprite.bounds.size.y;
        backButton.transform.localScale = new Vector3(worldScreenWidth / backButtonWidth * 0.18f, worldScreenHeight / backButtonHeight * 0.06f, 1);
        backButton.transform.position = new Vector3(-2, 3.5f, -6.05f);

        gravityValue = 1.5f;
        gravityValue2 = 3;
        upVelocity = Mathf.Sqrt(2 * gravityValue * Physics2D.gravity.magnitude * 0.8f);
        upVelocity2 = Mathf.Sqrt(2 * gravityValue2 * Physics2D.gravity.magnitude * 1.5f);
        timeToMaxHeight = upVelocity / (Physics2D.gravity.magnitude * gravityValue);
        xBounceDist = 1.2f;
        xVelocity = xBounceDist / (timeToMaxHeight * 2);

        backButtonRenderer.enabled = false;


        backGroundChild = new Transform[backGround.transform.childCount];
        backGroundRenderer = new SpriteRenderer[backGround.transform.childCount];

        for (int i = 0; i < backGround.transform.childCount; i++)
        {
            backGroundChild[i] = backGround.transform.GetChild(i);
            backGroundRenderer[i] = backGroundChild[i].GetComponent<SpriteRenderer>();
        }

        midground1Child = new Transform[midground1.transform.childCount];
        midground1Renderer = new SpriteRenderer[midground1.transform.childCount];

        for (int i = 0; i < midground1.transform.childCount; i++)
        {
            midground1Child[i] = midground1.transform.GetChild(i);
            midground1Renderer[i] = midground1Child[i].GetComponent<SpriteRenderer>();
        }

        foregroundChild = new Transform[foreground.transform.childCount];
        foregroundRenderer = new SpriteRenderer[foreground.transform.childCount];

        for (int i = 0; i < foreground.transform.childCount; i++)
        {
            foregroundChild[i] = foreground.transform.GetChild(i);
            foregroundRenderer[i] = foregroundChild[i].GetComponent<SpriteRenderer>();
        }
        ringBackChild = new Transform[ringBack.transform.childCount];

        for (int i = 0; i < ringBack.transform.childCount; i++)
        {
            ringBackChild[i] = ringBack.transform.GetChild(i);
        }

        ringFrontChild = new Transform[ringFront.transform.childCount];

        for (int i = 0; i < ringFront.transform.childCount; i++)
        {
            ringFrontChild[i] = ringFront.transform.GetChild(i);
        }

        fireShooterChild = new Transform[fireShooter.transform.childCount];
        fireShooterRenderer = new SpriteRenderer[fireShooter.transform.childCount];
        fireShooterAnim = new Animator[fireShooter.transform.childCount];
        fireShooterRightChild = new Transform[fireShooterRight.transform.childCount];
        fireShooterLeftChild = new Transform[fireShooterLeft.transform.childCount];
        fireShooterDir = new bool[fireShooter.transform.childCount];

        for (int i = 0; i < fireShooter.transform.childCount; i++)
        {
            fireShooterChild[i] = fireShooter.transform.GetChild(i);

            fireShooterRenderer[i] = fireShooterChild[i].GetComponent<SpriteRenderer>();
            fireShooterAnim[i] = fireShooterChild[i].GetComponent<Animator>();
            float fireShooterWidth = fireShooterRenderer[i].sprite.bounds.size.x;
            float fireShooterHeight = fireShooterRenderer[i].sprite.bounds.size.y;

            fireShooterChild[i].localScale = new Vector3(worldScreenWidth / fireShooterWidth * parameters_script.bulletWidthScale * 1.2f, worldScreenHeight / fireShooterHeight * parameters_script.bulletHeightScale * 1.2f, 1);

            fireShooterRightChild[i] = fireShooterRight.transform.GetChild(i);
            fireShooterLeftChild[i] = fireShooterLeft.transform.GetChild(i);
            fireShooterDir[i] = true;

            fireShooterAnim[i].enabled = false;
        }

        fireShooterChild[0].position = new Vector3(5, 2, parameters_script.bulletZ);
        fireShooterRightChild[0].position = new Vector3(fireShooterChild[0].position.x + 1, 2, parameters_script.bulletZ);
        fireShooterLeftChild[0].position = new Vector3(fireShooterChild[0].position.x - 1, 2, parameters_script.bulletZ);
        for (int i = 1; i < fireShooter.transform.childCount; i++)
        {
            fireShooterChild[i].position = new Vector3(fireShooterChild[i-1].position.x +4, 2, parameters_script.bulletZ);
            fireShooterRightChild[i].position = new Vector3(fireShooterChild[i].position.x + 1, 2, parameters_script.bulletZ);
            fireShooterLeftChild[i].position = new Vector3(fireShooterChild[i].position.x - 1, 2, parameters_script.bulletZ);
        }


        boxAnimator = mysteryBox.transform.GetComponent<Animator>();
        mysteryBox.transform.position = new Vector3(fireShooterChild[fireShooter.transform.childCount - 1].position.x + 1.5f, -1, parameters_script.potatoZ + 0.1f);

        shooterBulletChild = new Transform[shooterBullet.transform.childCount];
        shooterBulletAnim = new Animator[shooterBullet.transform.childCount];

        for (int i = 0; i < shooterBullet.transform.childCount; i++)
        {
            shooterBulletChild[i] = shooterBullet.transform.GetChild(i);
            shooterBulletAnim[i] = shooterBulletChild[i].GetComponent<Animator>();
            shooterBulletChild[i].position = new Vector3(5, 2, parameters_script.bulletZ + 0.01f);

        }

        shooterBulletSpawnTimer = new float[3];
        for (int i = 0; i < 3; i++)
        {
            shooterBulletSpawnTimer[i] = shooterBulletSpawnTimerValue;
        }
        shooterBulletCounter = new int[3];
        shooterBulletCounter[0] = 0;
        shooterBulletCounter[1] = shooterBullet.transform.childCount / 3;
        shooterBulletCounter[2] = shooterBullet.transform.childCount * 2 / 3;

        if (PlayerPrefs.HasKey("potatoRunHS"))
        {
            currentHighScore = PlayerPrefs.GetInt("potatoRunHS");
        }
        else
        {
            currentHighScore = 0;
        }
        scoreValue.text = runDistance.ToString() + "cm";
        highScoreValue.text = currentHighScore.ToString() + "cm";

        if (PlayerPrefs.HasKey("potatoRunGoodies"))
        {
            currentGoodies = PlayerPrefs.GetInt("potatoRunGoodies");
        }
        else
        {
            currentGoodies = 0;
        }
        goodiesValue.text = currentGoodies.ToString();
    }

    void FixedUpdate()
    {
        if (gameStarted)
		{
            if (roundNumber == 3 && !isChangingLv)
            {
                if (potatoRigid.velocity.y < (-1 * upVelocity))
                {
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, -1 * upVelocity, 0);
                }
                if (potatoRigid.velocity.y >= 0)
                {
                    potatoAnimator.Play(whichSprite + "_flap2");
                }
                else if (potatoRigid.velocity.y < 0)
                {
                    potatoAnimator.Play(whichSprite + "_flap1");
                }
                if (potatoRigid.position.y >= 2)
                {
                    potatoRigid.position = new Vector3(potatoRigid.position.x, 2, parameters_script.potatoZ);
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, 0, 0);
                }
            }
            else if (roundNumber == 4 && !isChangingLv)
            {
                if (potatoRigid.velocity.y < (-1 * upVelocity2))
                {
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, -1 * upVelocity2, 0);
                }
            }
            else if (roundNumber == 7 && !isChangingLv)
            {
                if (potatoRigid.velocity.y < (-1 * upVelocity))
                {
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, -1 * upVelocity, 0);
                }
                if (bounceRight)
                {
                    potatoAnimator.Play(whichSprite + "_bounce");
                }
                else if (!bounceRight)
                {
                    potatoAnimator.Play(whichSprite + "_bounce2");
                }
                if (potatoRigid.position.y >= 2)
                {
                    potatoRigid.position = new Vector3(potatoRigid.position.x, 2, parameters_script.potatoZ);
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, 0, 0);
                }
                if (potatoRigid.position.x < -2)
                {
                    potatoRigid.position = new Vector3(-2, potatoRigid.position.y, parameters_script.potatoZ);
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, potatoRigid.velocity.y, 0);
                }
                if (potatoRigid.position.x > 2)
                {
                    potatoRigid.position = new Vector3(2, potatoRigid.position.y, parameters_script.potatoZ);
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, potatoRigid.velocity.y, 0);
                }
            }
		}
	}

	void Update ()
	{
        dummy = bubbleEnabled;
        sfSprite.transform.position = new Vector3(transform.position.x, transform.position.y, parameters_script.potatoZ - 1);
        sfSprite2.transform.position = new Vector3(transform.position.x, transform.position.y, parameters_script.potatoZ + 0.1f);
        sfSprite3.transform.position = new Vector3(transform.position.x, transform.position.y, parameters_script.potatoZ + 0.9f);
        bubbleShield.transform.position = new Vector3(transform.position.x, transform.position.y, parameters_script.potatoZ - 0.9f);
        if (Input.GetMouseButtonDown (0) && !gameStarted && startEnabled)
        {
            Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            RaycastHit2D chechRaycast = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mousePos), Vector2.zero);
            if (chechRaycast.collider != null && chechRaycast.collider.tag == "backbutton")
            {
                Social.ReportScore(runDistance, "Lead_Potatoes", (bool success) =>
                {
                });
                DestroyInterStitial();
                SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
            }
            else if (chechRaycast.collider != null && chechRaycast.collider.tag == "potatosack" && !hintIsUp && !rateIsUp)
            {
                if (!aestheticsUp)
                {
                    for (int i = 0; i < aestheticsButtons.transform.childCount; i++)
                    {
                        aestButtonOffsetY[i] = aestButtonChild[i].position.y - aestheticsWindow.transform.position.y;
                    }
                    aestheticsUp = true;
                    highScoreValue.text = string.Empty;
                    
                    aestpotatoAnim.Play(whichSprite + "_run");
                    aestsfxAnim.Play(whichSFX + "_anim");
                    if (whichSprite == "potato")
                    {
                        abilityRenderer.sprite = defaultAbility;
                    }
                    else if (whichSprite == "white")
                    {
                        abilityRenderer.sprite = whiteAbility;
                    }
                    else if (whichSprite == "pidg")
                    {
                        abilityRenderer.sprite = pidgAbility;
                    }
                    else if (whichSprite == "cow")
                    {
                        abilityRenderer.sprite = cowAbility;
                    }
                    else if (whichSprite == "crab")
                    {
                        abilityRenderer.sprite = crabAbility;
                    }
                    else if (whichSprite == "broc")
                    {
                        abilityRenderer.sprite = brocAbility;
                    }
                    else if (whichSprite == "oni")
                    {
                        abilityRenderer.sprite = oniAbility;
                    }
                    else if (whichSprite == "corn")
                    {
                        abilityRenderer.sprite = cornAbility;
                    }
                    else if (whichSprite == "fish")
                    {
                        abilityRenderer.sprite = fishAbility;
                    }
                    else if (whichSprite == "egg")
                    {
                        abilityRenderer.sprite = eggAbility;
                    }
                    abilityRenderer.enabled = true;
                }
                else if (aestheticsUp)
                {
                    abilityRenderer.enabled = false;
                    aestheticsUp = false;
                    highScoreValue.text = currentHighScore.ToString() + "cm";
                    aestpotatoAnim.Play("potato_empty");
                    aestsfxAnim.Play("default_anim");
                }
            }
            else if (chechRaycast.collider != null && chechRaycast.collider.tag == "hint_object" && hintIsUp)
            {
                potatoRenderer.enabled = true;
                if (bubbledUp)
                {
                    bubbleRenderer.enabled = true;
                }
                potatoRunHint_1 = 1;
                PlayerPrefs.SetInt("potatoRunHint1", potatoRunHint_1);

                hintIsUp = false;
                hintRenderer.enabled = false;
                hintCollider.enabled = false;
            }
            else if (chechRaycast.collider != null && chechRaycast.collider.tag == "rateYes")
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.potatorun");
                Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100, (bool success) =>
                {
                });

                rateRenderer.enabled = false;
                rateYesRenderer.enabled = rateRenderer.enabled;
                rateYesColl.enabled = rateRenderer.enabled;
                rateNoRenderer.enabled = rateRenderer.enabled;
                rateNoColl.enabled = rateRenderer.enabled;
                rateIsUp = false;
                hasRated = 1;
                PlayerPrefs.SetInt("potatoRunHasRated", hasRated);
                skinCowEnabled = 1;
                skinCowRenderer.enabled = true;
                skinCowCollider.enabled = skinCowRenderer.enabled;
                PlayerPrefs.SetInt("potatoRunskinCow", 1);
                skinEggEnabled = 1;
                skinEggRenderer.enabled = true;
                skinEggCollider.enabled = skinEggRenderer.enabled;
                PlayerPrefs.SetInt("potatoRunskinEgg", 1);
            }
            else if (chechRaycast.collider != null && chechRaycast.collider.tag == "rateNo")
            {
                rateRenderer.enabled = false;
                rateYesRenderer.enabled = rateRenderer.enabled;
                rateYesColl.enabled = rateRenderer.enabled;
                rateNoRenderer.enabled = rateRenderer.enabled;
                rateNoColl.enabled = rateRenderer.enabled;
                rateIsUp = false;
            }
            else if (!aestheticsUp && !hintIsUp && !rateIsUp)
            {
                DestroyInterStitial();
                RequestInterstitial();
                showNinjaText = false;
                ninjaText.text = string.Empty;
                background_script.transitionTimer = parameters_script.transitionTimer;
                randBubble.transform.position = new Vector3(7, 0, parameters_script.potatoZ);
                int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                if (randomRand == 0)
                {
                    randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), (UnityEngine.Random.Range(0, 2) * 1.5f) - 0.2f, parameters_script.potatoZ);
                    moveRandBubble = true;
                }
                potatoRunHint_1 = PlayerPrefs.GetInt("potatoRunHint1");
                potatoRunHint_2 = PlayerPrefs.GetInt("potatoRunHint2");
                potatoRunHint_3 = PlayerPrefs.GetInt("potatoRunHint3");
                potatoRunHint_4 = PlayerPrefs.GetInt("potatoRunHint4");
                potatoRunHint_5 = PlayerPrefs.GetInt("potatoRunHint5");
                potatoRunHint_6 = PlayerPrefs.GetInt("potatoRunHint6");
                potatoRunHint_7 = PlayerPrefs.GetInt("potatoRunHint7");
                potatoRunHint_8 = PlayerPrefs.GetInt("potatoRunHint8");
                sackRenderer.color = new Color(1, 1, 1, 0.5f);
                if (bubbleEnabled)
                {
                    bubbledUp = true;
                    bubbleRenderer.enabled = bubbledUp;
                }
                hasStarted = true;
                if (lanesSpecialist)
                {
                    speedChangeEnabled = false;
                }
                else
                {
                    speedChangeEnabled = true;
                }
                startScore = true;
                
                runDistance = 0;
                scoreValue.text = runDistance.ToString() + "cm";
                scoreTimer = 2 / parameters_script.bulletStartSpeed;

                if (PlayerPrefs.HasKey("potatoRunHS"))
                {
                    currentHighScore = PlayerPrefs.GetInt("potatoRunHS");
                }
                else
                {
                    currentHighScore = 0;
                }
                highScoreValue.text = currentHighScore.ToString() + "cm";

                bounceRight = true;
                gameOverRenderer.enabled = false;
		        restartRenderer.enabled = false;

                gameOverText.transform.position = new Vector3 (0, 0, 5);

                potatoAnimator.Play(whichSprite + "_run");

                roundNumber = 1;

                background_script.randoRnd = 1;
                background_script.shuffleCount = 0;
                background_script.roundCounter = 0;
                if (rushSpecialist)
                {
                    background_script.speedUpFactor = 1;
                }
                else if (briskSpecialist)
                {
                    background_script.speedUpFactor = 0.6f;
                }
                else
                {
                    background_script.speedUpFactor = parameters_script.speedUpFactor;
                }
                for (int i = 0; i < parameters_script.totalRounds; i++)
                {
                    background_script.pastRound[i] = 1;
                }

                staticBgRenderer.enabled = false;
                
                railwayRenderer.enabled = false;
                railwayAnimator.enabled = false;
                railwaySpriteRenderer.enabled = false;
                railwaySpriteAnimator.enabled = false;

                lavaCollider.enabled = false;

                potatoRigid.isKinematic = true;

                potatoCollider.enabled = false;

                background_script.leftIndex = 0;
                background_script.rightIndex = backGround.transform.childCount - 1;
                midground1_script.leftIndex = 0;
                midground1_script.rightIndex = midground1.transform.childCount - 1;
                foreground_script.leftIndex = 0;
                foreground_script.rightIndex = foreground.transform.childCount - 1;
                gameOver = false;
                gameStarted = true;
                isChangingLv = false;
                onGround = false;

                transform.position = new Vector3(parameters_script.potatoX, parameters_script.midplatY + parameters_script.potatoPlatformYOffset, parameters_script.potatoZ);
                moveUp = false;

                for (int i = 0; i < bullets.transform.childCount; i++)
                {
                    bulletChild[i].position = new Vector3(bulletResetPos, parameters_script.midplatY + parameters_script.bulletPlatformYOffset, parameters_script.bulletZ);
                    bulletAnimator[i].Play("fire_run");
                    bullet_script.bulletTimer[i] = 0;
                }

                for (int i = 0; i < fallingFire.transform.childCount; i++)
                {
                    fallingFireChild[i].position = new Vector3(0, fallingFire_script.fallingFireResetPos, fallingFireChild[i].position.z);
                    fallingFire_script.fireMoveTimer[i] = 0;
                }

                bullet_script.scrollSpeed = parameters_script.bulletStartSpeed;
                bullet_script.scrollSpeed2 = parameters_script.bulletStartSpeed2;
                if (rushSpecialist || briskSpecialist)
                {
                    bullet_script.speedChangeTimer = 0.3f;
                }
                else
                {
                    bullet_script.speedChangeTimer = 6.5f;
                }
                bullet_script.bulletCounter = 0;
                bullet_script.bulletSpawnTimer = parameters_script.bulletSpawnTimerValue / bullet_script.scrollSpeed;
                bullet_script.hasSpedUp = false;

                for (int i = 0; i < circleFire.transform.childCount; i++)
                {
                    circleFireChild[i].position = new Vector3(0, 4, circleFireChild[i].position.z);
                    circleFireRigid[i].isKinematic = true;
                    circleFireRigid[i].velocity = new Vector3(0, 0, 0);
                    circleSquare_script.circleMoveTimer[i] = 0;
                }
                for (int i = 0; i < squareFire.transform.childCount; i++)
                {
                    squareFireChild[i].position = new Vector3(0, -4, squareFireChild[i].position.z);
                    squareFireRigid[i].isKinematic = true;
                    squareFireRigid[i].velocity = new Vector3(0, 0, 0);
                    circleSquare_script.squareMoveTimer[i] = 0;
                }
                circleSquare_script.squareCounter = 0;
                circleSquare_script.circleCounter = 0;
                circleSquare_script.spawnTimer = 1;


                fireShooterChild[0].position = new Vector3(5, 2, parameters_script.bulletZ);
                fireShooterRightChild[0].position = new Vector3(fireShooterChild[0].position.x + 1, 2, parameters_script.bulletZ);
                fireShooterLeftChild[0].position = new Vector3(fireShooterChild[0].position.x - 1, 2, parameters_script.bulletZ);
                for (int i = 1; i < fireShooter.transform.childCount; i++)
                {
                    fireShooterChild[i].position = new Vector3(fireShooterChild[i - 1].position.x + 4, 2, parameters_script.bulletZ);
                    fireShooterRightChild[i].position = new Vector3(fireShooterChild[i].position.x + 1, 2, parameters_script.bulletZ);
                    fireShooterLeftChild[i].position = new Vector3(fireShooterChild[i].position.x - 1, 2, parameters_script.bulletZ);

                    fireShooterAnim[i].enabled = false;
                }

                mysteryBox.transform.position = new Vector3(fireShooterChild[fireShooter.transform.childCount - 1].position.x + 1.5f, -1, parameters_script.potatoZ + 0.1f);
                mysteryBox_script.randomPrize = 100;

                mysteryBox_script.prizeRenderer.enabled = false;
                boxAnimator.Play("box_closed");

                for (int i = 0; i < shooterBullet.transform.childCount; i++)
                {
                    shooterBulletAnim[i].enabled = false;
                    shooterBulletChild[i].position = new Vector3(5, 5, parameters_script.bulletZ + 0.01f);
                }

                backGroundChild[0].position = new Vector3(0, 0, parameters_script.backgroundZ);
                for (int i = 1; i < backGround.transform.childCount; i++)
                {
                    backGroundChild[i].position = backGroundChild[i - 1].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, 0);
                }
                for (int i = 0; i < backGround.transform.childCount; i++)
                {
                    backGroundRenderer[i].sprite = backGround1;
                }
                backgroundShield.transform.position = new Vector3(worldDimens.x + 2 + (worldScreenWidth * parameters_script.shieldWidthScale / 2), 0, parameters_script.backgroundZ - 1.5f);
                midground1Child[0].position = new Vector3(0, 0, parameters_script.backgroundZ - 0.1f);
                for (int i = 1; i < midground1.transform.childCount; i++)
                {
                    midground1Child[i].position = midground1Child[i - 1].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, 0);
                }
                for (int i = 0; i < midground1.transform.childCount; i++)
                {
                    midground1Renderer[i].sprite = midground1_1;
                }
                foregroundChild[0].position = new Vector3(0, 0, parameters_script.backgroundZ - 0.2f);
                for (int i = 1; i < foreground.transform.childCount; i++)
                {
                    foregroundChild[i].position = foregroundChild[i - 1].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, 0);
                }
                for (int i = 0; i < foreground.transform.childCount; i++)
                {
                    foregroundRenderer[i].sprite = foreground1;
                }

                groundCollider.enabled = false;

                for (int i = 0; i < ringFront.transform.childCount; i++)
                {
                    ringFrontChild[i].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset, parameters_script.ringFrontZ);
                    ringBackChild[i].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset, parameters_script.ringBackZ);
                }

                ringFront_script.ringfrontCounter = 0;
                ringFront_script.ringfrontSpawnTimer = ringFront_script.ringfrontSpawnTimerValue;
                movingRight = true;
                moveCircleSquare = false;
                isCircle = true;
                moveRing = false;
                moveBullets = true;

                moveshooterBullets = false;
                moveFallingFire = false;
                moveBackground = true;
            }
            else if (aestheticsUp)
            {
                if (chechRaycast.collider != null)
                {
                    if (chechRaycast.collider.tag == "skin_white")
                    {
                        whichSprite = "white";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = true;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = whiteAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_pidg")
                    {
                        whichSprite = "pidg";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = true;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = pidgAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_cow")
                    {
                        whichSprite = "cow";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = true;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = cowAbility;
                        background_script.speedUpFactor = 1;
                        bullet_script.speedChangeTimer = 0.3f;
                    }
                    else if (chechRaycast.collider.tag == "skin_crab")
                    {
                        whichSprite = "crab";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = true;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = crabAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_broc")
                    {
                        whichSprite = "broc";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = true;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = brocAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_oni")
                    {
                        whichSprite = "oni";
                        minesSpecialist = true;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = oniAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_corn")
                    {
                        whichSprite = "corn";
                        minesSpecialist = false;
                        lanesSpecialist = true;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = cornAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_fish")
                    {
                        whichSprite = "fish";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = true;
                        briskSpecialist = false;
                        abilityRenderer.sprite = fishAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_egg")
                    {
                        whichSprite = "egg";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = true;
                        abilityRenderer.sprite = eggAbility;
                    }
                    else if (chechRaycast.collider.tag == "skin_default")
                    {
                        whichSprite = "potato";
                        minesSpecialist = false;
                        lanesSpecialist = false;
                        forestSpecialist = false;
                        chutesSpecialist = false;
                        ovenSpecialist = false;
                        rushSpecialist = false;
                        skySpecialist = false;
                        waterSpecialist = false;
                        briskSpecialist = false;
                        abilityRenderer.sprite = defaultAbility;
                    }
                    else if (chechRaycast.collider.tag == "sfx_cat")
                    {
                        whichSFX = "cat";
                    }
                    else if (chechRaycast.collider.tag == "sfx_rainbow")
                    {
                        whichSFX = "rainbow";
                    }
                    else if (chechRaycast.collider.tag == "sfx_default")
                    {
                        whichSFX = "default";
                    }
                    else if (chechRaycast.collider.tag == "sfx_heart")
                    {
                        whichSFX = "heart";
                    }
                    else if (chechRaycast.collider.tag == "sfx_dna")
                    {
                        whichSFX = "dna";
                    }
                    else if (chechRaycast.collider.tag == "sfx_sun")
                    {
                        whichSFX = "sun";
                    }
                    else if (chechRaycast.collider.tag == "sfx_stick")
                    {
                        whichSFX = "stick";
                    }
                    else if (chechRaycast.collider.tag == "sfx_zap")
                    {
                        whichSFX = "zap";
                    }
                    else if (chechRaycast.collider.tag == "sfx_buni")
                    {
                        whichSFX = "buni";
                    }
                    else if (chechRaycast.collider.tag == "sfx_cny")
                    {
                        whichSFX = "cny";
                    }
                    else
                    {
                        abilityRenderer.enabled = false;
                        aestheticsUp = false;
                        highScoreValue.text = currentHighScore.ToString() + "cm";
                        aestpotatoAnim.Play("potato_empty");
                        aestsfxAnim.Play("default_anim");
                    }

                    if (aestheticsUp)
                    {
                        aestpotatoAnim.Play(whichSprite + "_run");
                        aestsfxAnim.Play(whichSFX + "_anim");
                    }
                    if (hasStarted)
                    {
                        potatoAnimator.Play(whichSprite + "_fries");
                    }
                    else
                    {
                        potatoAnimator.Play(whichSprite + "_idle");
                    }
                    sfAnimator2.Play(whichSFX + "_anim");
                }
                else
                {
                    abilityRenderer.enabled = false;
                    aestheticsUp = false;
                    highScoreValue.text = currentHighScore.ToString() + "cm";
                    aestpotatoAnim.Play("potato_empty");
                    aestsfxAnim.Play("default_anim");
                }
            }
        }
        else if (Input.GetMouseButtonDown(0) && gameStarted && !isChangingLv)
        {
            Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            RaycastHit2D chechRaycast = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mousePos), Vector2.zero);
            if (chechRaycast.collider != null && chechRaycast.collider.tag == "backbutton")
            {
                Social.ReportScore(runDistance, "Lead_Potatoes", (bool success) =>
                {
                });
                DestroyInterStitial();
                SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
            }
            else if (chechRaycast.collider != null && chechRaycast.collider.tag == "hint_object")
            {
                potatoRenderer.enabled = true;
                if (bubbledUp)
                {
                    bubbleRenderer.enabled = true;
                }
                hintRenderer.enabled = false;
                hintCollider.enabled = false;
                hintIsUp = false;
                if (roundNumber == 2)
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), UnityEngine.Random.Range(-2, 3), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    potatoRunHint_2 = 1;
                    PlayerPrefs.SetInt("potatoRunHint2", potatoRunHint_2);

                    speedChangeEnabled = !waterSpecialist;
                    
                    startScore = true;
                    moveBackground = true;
                    moveBullets = true;
                    moveFallingFire = false;
                    moveUp = false;
                    moveCircleSquare = false;
                }
                else if (roundNumber == 3)
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), UnityEngine.Random.Range(-2, 3), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    potatoRunHint_3 = 1;
                    PlayerPrefs.SetInt("potatoRunHint3", potatoRunHint_3);

                    if (skySpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    startScore = true;
                    moveBackground = true;
                    potatoAnimator.Play(whichSprite + "_flap2");
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue;
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity, 0);

                    moveBullets = true;
                    moveFallingFire = false;
                    moveCircleSquare = false;
                }
                else if (roundNumber == 4)
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), 0, parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    potatoRunHint_4 = 1;
                    PlayerPrefs.SetInt("potatoRunHint4", potatoRunHint_4);

                    if (forestSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    startScore = true;
                    moveBackground = true;
                    potatoCollider.enabled = true;
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue2;
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity2 * 1, 0);

                    moveRing = true;
                    moveCircleSquare = false;
                }
                else if (roundNumber == 5)
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(-2, 3), UnityEngine.Random.Range(8, 21), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    potatoRunHint_5 = 1;
                    PlayerPrefs.SetInt("potatoRunHint5", potatoRunHint_5);

                    if (chutesSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                   
                    startScore = true;
                    moveBackground = true;
                    moveUp = false;
                    moveFallingFire = true;
                    movingRight = true;
                }
                else if (roundNumber == 6)
                {
                    potatoRunHint_6 = 1;
                    PlayerPrefs.SetInt("potatoRunHint6", potatoRunHint_6);

                    if (minesSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    startScore = true;
                    moveBackground = true;
                    isCircle = true;
                    moveCircleSquare = true;
                }
                else if (roundNumber == 7)
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(-2, 3), UnityEngine.Random.Range(-20, -7), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    potatoRunHint_7 = 1;
                    PlayerPrefs.SetInt("potatoRunHint7", potatoRunHint_7);

                    if (ovenSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    bounceRight = true;
                    startScore = true;
                    moveBackground = true;
                    potatoAnimator.Play(whichSprite + "_bounce");
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue;
                    potatoRigid.velocity = new Vector3(xVelocity, upVelocity, 0);

                    moveBullets = true;
                    moveFallingFire = false;
                }
                else if (roundNumber == 8)
                {
                    potatoRunHint_8 = 1;
                    PlayerPrefs.SetInt("potatoRunHint8", potatoRunHint_8);

                    speedChangeEnabled = false;
                    startScore = false;
                    moveBackground = false;
                    moveshooterBullets = true;
                    for (int i = 0; i < shooterBullet.transform.childCount; i++)
                    {
                        shooterBulletAnim[i].enabled = true;
                    }
                    for (int i = 0; i < fireShooter.transform.childCount; i++)
                    {
                        fireShooterAnim[i].enabled = true;
                    }
                }
            }
            else if (!hintIsUp)
            {
                if (roundNumber == 1 || roundNumber == 2)
                {
                    potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                    if (moveUp)
                    {
                        moveUp = false;
                    }
                    else if (!moveUp)
                    {
                        moveUp = true;
                    }
                }
                else if (roundNumber == 3)
                {
                    potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity, 0);
                }
                else if (roundNumber == 4)
                {
                    if (onGround)
                    {
                        potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                        potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity2, 0);
                        onGround = false;
                    }
                }
                else if (roundNumber == 5)
                {
                    potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                    if (movingRight)
                    {
                        movingRight = false;
                    }
                    else if (!movingRight)
                    {
                        movingRight = true;
                    }
                }
                else if (roundNumber == 6)
                {
                    potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                    if (isCircle)
                    {
                        sfAnimator.Play("square_anim");
                        isCircle = false;
                    }
                    else if (!isCircle)
                    {
                        sfAnimator.Play("circle_anim");
                        isCircle = true;
                    }
                }
                else if (roundNumber == 7)
                {
                    potatoAudioSrc[0].PlayOneShot(roundSound[roundNumber - 1], 1f);
                    if (bounceRight)
                    {
                        sfAnimator.Play("star_right");
                        potatoRigid.velocity = new Vector3(-xVelocity, upVelocity, 0);
                        bounceRight = false;
                    }
                    else if (!bounceRight)
                    {
                        sfAnimator.Play("star_left");
                        potatoRigid.velocity = new Vector3(xVelocity, upVelocity, 0);
                        bounceRight = true;
                    }
                }
                else if (roundNumber == 8)
                {
                    if (moveBackground)
                    {
                        potatoAudioSrc[1].Stop();
                        startScore = false;
                        moveBackground = false;
                    }
                    else if (!moveBackground)
                    {
                        potatoAudioSrc[1].Play();
                        startScore = true;
                        moveBackground = true;
                    }
                }
            }
        }
        else if (Input.GetMouseButtonDown(0))
        {
            Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            RaycastHit2D chechRaycast = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(mousePos), Vector2.zero);
            if (chechRaycast.collider != null && chechRaycast.collider.tag == "backbutton")
            {
                Social.ReportScore(runDistance, "Lead_Potatoes", (bool success) =>
                {
                });
                DestroyInterStitial();
                SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
            }
        }
        if (gameStarted && !isChangingLv)
        {
            if (roundNumber == 1)
            {
                potatoAnimator.Play(whichSprite + "_run");
            }
            else if (roundNumber == 2)
            {
                potatoAnimator.Play(whichSprite + "_swim");
            }
            else if (roundNumber == 4)
            {
                if (onGround)
                {
                    potatoAnimator.Play(whichSprite + "_hop");
                }
                else if (!onGround)
                {
                    potatoAnimator.Play(whichSprite + "_jump");
                }
            }
            else if (roundNumber == 5)
            {
                potatoAnimator.Play(whichSprite + "_twirl");
            }
            else if (roundNumber == 6)
            {
                if (isCircle)
                {
                    potatoAnimator.Play(whichSprite + "_circle");
                }
                else if (!isCircle)
                {
                    potatoAnimator.Play(whichSprite + "_square");
                }
            }
            else if (roundNumber == 8)
            {
                if (!moveBackground)
                {
                    potatoAnimator.Play(whichSprite + "_ninjaidle");
                }
                else if (moveBackground)
                {
                    potatoAnimator.Play(whichSprite + "_ninjahop");
                }
            }

            if (roundNumber == 1)
            {
                if (moveUp)
                {
                    if (transform.position.y < parameters_script.topplatY + parameters_script.potatoPlatformYOffset)
                    {
                        transform.Translate(Vector2.up * 20 * Time.deltaTime);
                        if (transform.position.y > parameters_script.topplatY + parameters_script.potatoPlatformYOffset)
                        {
                            transform.position = new Vector3(transform.position.x, parameters_script.topplatY + parameters_script.potatoPlatformYOffset, parameters_script.potatoZ);
                        }
                    }
                }
                else if (!moveUp)
                {
                    if (transform.position.y > parameters_script.midplatY + parameters_script.potatoPlatformYOffset)
                    {
                        transform.Translate(Vector2.down * 20 * Time.deltaTime);
                        if (transform.position.y < parameters_script.midplatY + parameters_script.potatoPlatformYOffset)
                        {
                            transform.position = new Vector3(transform.position.x, parameters_script.midplatY + parameters_script.potatoPlatformYOffset, parameters_script.potatoZ);
                        }
                    }
                }
            }
            else if (roundNumber == 2)
            {
                if (moveUp)
                {
                    if (transform.position.y < parameters_script.round2Top)
                    {
                        transform.Translate(Vector2.up * bullet_script.scrollSpeed2 * Time.deltaTime);
                        if (transform.position.y > parameters_script.round2Top)
                        {
                            transform.position = new Vector3(transform.position.x, parameters_script.round2Top, parameters_script.potatoZ);
                        }
                    }
                }
                else if (!moveUp)
                {
                    if (transform.position.y > parameters_script.round2Bot)
                    {
                        transform.Translate(Vector2.down * bullet_script.scrollSpeed2 * Time.deltaTime);
                        if (transform.position.y < parameters_script.round2Bot)
                        {
                            transform.position = new Vector3(transform.position.x, parameters_script.round2Bot, parameters_script.potatoZ);
                        }
                    }
                }
            }
            else if (roundNumber == 5)
            {
                if (!moveUp)
                {
                    if (transform.position.y > -2)
                    {
                        transform.Translate(Vector2.down * 20 * Time.deltaTime);
                        if (transform.position.y < -2)
                        {
                            transform.position = new Vector3(transform.position.x, -2, parameters_script.potatoZ);
                        }
                    }
                }
                if (movingRight)
                {
                    transform.Translate(Vector2.right * bullet_script.scrollSpeed2 * 1.2f * Time.deltaTime);
                    if (transform.position.x > 2)
                    {
                        transform.position = new Vector3(2, transform.position.y, parameters_script.potatoZ);
                    }
                }
                else if (!movingRight)
                {
                    transform.Translate(Vector2.left * bullet_script.scrollSpeed2 * 1.2f * Time.deltaTime);
                    if (transform.position.x < -2)
                    {
                        transform.position = new Vector3(-2, transform.position.y, parameters_script.potatoZ);
                    }
                }
            }
            else if (roundNumber == 6)
            {
                if (transform.position.y > -1)
                {
                    transform.Translate(Vector2.down * 20 * Time.deltaTime);
                    if (transform.position.y < -1)
                    {
                        transform.position = new Vector3(transform.position.x, -1, parameters_script.potatoZ);
                    }
                }
                else if (transform.position.y < -1)
                {
                    transform.Translate(Vector2.up * 20 * Time.deltaTime);
                    if (transform.position.y > -1)
                    {
                        transform.position = new Vector3(transform.position.x, -1, parameters_script.potatoZ);
                    }
                }
                if (transform.position.x > 0)
                {
                    transform.Translate(Vector2.left * 20 * Time.deltaTime);
                    if (transform.position.x < 0)
                    {
                        transform.position = new Vector3(0, transform.position.y, parameters_script.potatoZ);
                    }
                }
                else if (transform.position.x < 0)
                {
                    transform.Translate(Vector2.right * 20 * Time.deltaTime);
                    if (transform.position.x > 0)
                    {
                        transform.position = new Vector3(0, transform.position.y, parameters_script.potatoZ);
                    }
                }
            }
            else if (roundNumber == 8)
            {
                if (transform.position.y > -1)
                {
                    transform.Translate(Vector2.down * 20 * Time.deltaTime);
                    if (transform.position.y < -1)
                    {
                        transform.position = new Vector3(transform.position.x, -1, parameters_script.potatoZ);
                    }
                }
                else if (transform.position.y < -1)
                {
                    transform.Translate(Vector2.up * 20 * Time.deltaTime);
                    if (transform.position.y > -1)
                    {
                        transform.position = new Vector3(transform.position.x, -1, parameters_script.potatoZ);
                    }
                }
                if (transform.position.x < parameters_script.potatoX)
                {
                    transform.Translate(Vector2.right * 20 * Time.deltaTime);
                    if (transform.position.x >= parameters_script.potatoX)
                    {
                        transform.position = new Vector3(parameters_script.potatoX, transform.position.y, parameters_script.potatoZ);
                    }
                }
                else if (transform.position.x > parameters_script.potatoX)
                {
                    transform.Translate(Vector2.left * 20 * Time.deltaTime);
                    if (transform.position.x <= parameters_script.potatoX)
                    {
                        transform.position = new Vector3(parameters_script.potatoX, transform.position.y, parameters_script.potatoZ);
                    }
                }
            }
            if (roundNumber == 8)
            {
                for (int i = 0; i < 3; i++)
                {
                    shooterBulletSpawnTimer[i] -= Time.deltaTime;
                }

                if (shooterBulletSpawnTimer[0] < 0)
                {
                    shooterBulletChild[shooterBulletCounter[0]].position = new Vector3(fireShooterChild[0].position.x, fireShooterChild[0].position.y, parameters_script.bulletZ + 0.01f);
                    shooterBulletCounter[0]++;
                    if (shooterBulletCounter[0] > shooterBullet.transform.childCount / 3 - 1)
                    {
                        shooterBulletCounter[0] = 0;
                    }
                    shooterBulletSpawnTimer[0] = shooterBulletSpawnTimerValue;
                }
                if (shooterBulletSpawnTimer[1] < 0)
                {
                    shooterBulletChild[shooterBulletCounter[1]].position = new Vector3(fireShooterChild[1].position.x, fireShooterChild[1].position.y, parameters_script.bulletZ + 0.01f);
                    shooterBulletCounter[1]++;
                    if (shooterBulletCounter[1] > (shooterBullet.transform.childCount * 2) / 3 - 1)
                    {
                        shooterBulletCounter[1] = shooterBullet.transform.childCount / 3;
                    }
                    shooterBulletSpawnTimer[1] = shooterBulletSpawnTimerValue;
                }
                if (shooterBulletSpawnTimer[2] < 0)
                {
                    shooterBulletChild[shooterBulletCounter[2]].position = new Vector3(fireShooterChild[2].position.x, fireShooterChild[2].position.y, parameters_script.bulletZ + 0.01f);
                    shooterBulletCounter [2]++;
                    if (shooterBulletCounter[2] > shooterBullet.transform.childCount - 1)
                    {
                        shooterBulletCounter[2] = shooterBullet.transform.childCount * 2 / 3;
                    }
                    shooterBulletSpawnTimer[2] = shooterBulletSpawnTimerValue;
                }

                if (fireShooterDir[0])
                {
                    if (fireShooterChild[0].transform.position.x < fireShooterRightChild[0].transform.position.x)
                    {
                        fireShooterChild[0].transform.Translate(Vector2.right * 1f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[0] = false;
                    }
                }
                else if (!fireShooterDir[0])
                {
                    if (fireShooterChild[0].transform.position.x > fireShooterLeftChild[0].transform.position.x)
                    {
                        fireShooterChild[0].transform.Translate(Vector2.left * 1f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[0] = true;
                    }                    
                }
                if (fireShooterDir[1])
                {
                    if (fireShooterChild[1].transform.position.x < fireShooterRightChild[1].transform.position.x)
                    {
                        fireShooterChild[1].transform.Translate(Vector2.right * 1.5f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[1] = false;
                    }
                }
                else if (!fireShooterDir[1])
                {
                    if (fireShooterChild[1].transform.position.x > fireShooterLeftChild[1].transform.position.x)
                    {
                        fireShooterChild[1].transform.Translate(Vector2.left * 1.5f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[1] = true;
                    }
                }
                if (fireShooterDir[2])
                {
                    if (fireShooterChild[2].transform.position.x < fireShooterRightChild[2].transform.position.x)
                    {
                        fireShooterChild[2].transform.Translate(Vector2.right * 2f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[2] = false;
                    }
                }
                else if (!fireShooterDir[2])
                {
                    if (fireShooterChild[2].transform.position.x > fireShooterLeftChild[2].transform.position.x)
                    {
                        fireShooterChild[2].transform.Translate(Vector2.left * 2f * Time.deltaTime);
                    }
                    else
                    {
                        fireShooterDir[2] = true;
                    }
                }

                if (moveBackground)
                {
                    for (int i = 0; i < fireShooter.transform.childCount; i++)
                    {
                        fireShooterChild[i].transform.Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);
                        fireShooterRightChild[i].transform.Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);
                        fireShooterLeftChild[i].transform.Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);

                        if (fireShooterRightChild[i].transform.position.x < -worldDimens.x)
                        {
                            fireShooterChild[i].position = new Vector3(fireShooterRightChild[fireShooterRightIndex].position.x + 3, 2, parameters_script.bulletZ);
                            fireShooterRightChild[i].position = new Vector3(fireShooterChild[i].position.x + 1, 2, parameters_script.bulletZ);
                            fireShooterLeftChild[i].position = new Vector3(fireShooterChild[i].position.x - 1, 2, parameters_script.bulletZ);
                            fireShooterRightIndex = i;
                        }
                    }
                    for (int i = 0; i < shooterBullet.transform.childCount; i++)
                    {
                        shooterBulletChild[i].transform.Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);
                    }
                    mysteryBox.transform.Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);
                }
            }
        }
        if (aestheticsUp)
        {
            if (aestheticsWindow.transform.position.y < -2.5f)
            {
                aestheticsWindow.transform.Translate(Vector2.up * 50 * Time.deltaTime);
                if (aestheticsWindow.transform.position.y >= -2.5f)
                {
                    aestheticsWindow.transform.position = new Vector3(0, -2.5f, -7);
                }
                for (int i = 0; i < aestheticsButtons.transform.childCount; i++)
                {
                    aestButtonChild[i].position = new Vector3(aestButtonChild[i].position.x, aestheticsWindow.transform.position.y + aestButtonOffsetY[i], -8);
                }
            }
        }
        else if (!aestheticsUp)
        {
            if (aestheticsWindow.transform.position.y > -7.5f)
            {
                aestheticsWindow.transform.Translate(Vector2.down * 50 * Time.deltaTime);
                if (aestheticsWindow.transform.position.y <= -7.5f)
                {
                    aestheticsWindow.transform.position = new Vector3(0, -7.5f, -7);
                }
                for (int i = 0; i < aestheticsButtons.transform.childCount; i++)
                {
                    aestButtonChild[i].position = new Vector3(aestButtonChild[i].position.x, aestheticsWindow.transform.position.y + aestButtonOffsetY[i], -8);
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            DestroyInterStitial();
            if (runDistance > currentHighScore)
            {
                currentHighScore = runDistance;
                PlayerPrefs.SetInt("potatoRunHS", currentHighScore);
                highScoreValue.text = currentHighScore.ToString() + "cm";
            }
            Social.ReportScore(runDistance, "YOUR_LEADERBOARD_ID", (bool success) =>
            {
            });
            SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
        }
        if (gameOver)
        {
            if (gameOverText.transform.position.y > 0)
            {
                startEnabled = false;
                gameOverText.transform.Translate(Vector2.down * 5 * Time.deltaTime);
            }
            else
            {
                interCounter++;
                if (interCounter >= 3)
                {
                    interCounter = 0;
                }
                PlayerPrefs.SetInt("potatoRunInterCounter", interCounter);
                if (interCounter == 1 && !noAdsEnabled)
                {
                    if (interstitial.IsLoaded())
                    {
                        interstitial.Show();
                    }
                }
                if (hasRated == 0)
                {
                    rateCounter++;
                    PlayerPrefs.SetInt("potatoRunRateCounter", rateCounter);
                }
                if (rateCounter == 5)
                {
                    rateCounter = 0;
                    PlayerPrefs.SetInt("potatoRunRateCounter", rateCounter);
                    rateRenderer.enabled = true;
                    rateYesRenderer.enabled = rateRenderer.enabled;
                    rateYesColl.enabled = rateRenderer.enabled;
                    rateNoRenderer.enabled = rateRenderer.enabled;
                    rateNoColl.enabled = rateRenderer.enabled;
                    rateIsUp = true;
                }
                gameOver = false;
                startEnabled = true;
                restartRenderer.enabled = true;
                tapToRestart.transform.position = new Vector3(0, -1.5f, parameters_script.potatoZ -1);
                gameOverText.transform.position = new Vector3(0, 0, parameters_script.potatoZ - 1);
                sackRenderer.color = new Color(1, 1, 1, 1);
            }
        }
        if (startScore)
        {
            scoreTimer -= Time.deltaTime;
            if (scoreTimer < 0)
            {
                runDistance++;
                scoreValue.text = runDistance.ToString() + "cm";
                scoreTimer = 2 / bullet_script.scrollSpeed;
            }
        }
        if (isChangingLv)
        {
            if (transform.position.y < 0)
            {
                transform.Translate(Vector2.up * 20 * Time.deltaTime);
                if (transform.position.y >= 0)
                {
                    transform.position = new Vector3(transform.position.x, 0, parameters_script.potatoZ);
                }
            }
            else if (transform.position.y > 0)
            {
                transform.Translate(Vector2.down * 20 * Time.deltaTime);
                if (transform.position.y <= 0)
                {
                    transform.position = new Vector3(transform.position.x, 0, parameters_script.potatoZ);
                }
            }
            if (transform.position.x < parameters_script.potatoX)
            {
                transform.Translate(Vector2.right * 20 * Time.deltaTime);
                if (transform.position.x >= parameters_script.potatoX)
                {
                    transform.position = new Vector3(parameters_script.potatoX, transform.position.y, parameters_script.potatoZ);
                }
            }
            else if (transform.position.x > parameters_script.potatoX)
            {
                transform.Translate(Vector2.left * bullet_script.scrollSpeed * parameters_script.shieldSpeedScale * 0.9f * Time.deltaTime);
                if (transform.position.x <= parameters_script.potatoX)
                {
                    transform.position = new Vector3(parameters_script.potatoX, transform.position.y, parameters_script.potatoZ);
                }
            }
        }
        if (whichSprite == "white")
        {
            skin_selection.transform.position = new Vector3(skin_white.transform.position.x, skin_white.transform.position.y, -8.1f);
        }
        else if (whichSprite == "pidg")
        {
            skin_selection.transform.position = new Vector3(skin_pidg.transform.position.x, skin_pidg.transform.position.y, -8.1f);
        }
        else if (whichSprite == "cow")
        {
            skin_selection.transform.position = new Vector3(skin_cow.transform.position.x, skin_cow.transform.position.y, -8.1f);
        }
        else if (whichSprite == "crab")
        {
            skin_selection.transform.position = new Vector3(skin_crab.transform.position.x, skin_crab.transform.position.y, -8.1f);
        }
        else if (whichSprite == "broc")
        {
            skin_selection.transform.position = new Vector3(skin_broc.transform.position.x, skin_broc.transform.position.y, -8.1f);
        }
        else if (whichSprite == "oni")
        {
            skin_selection.transform.position = new Vector3(skin_oni.transform.position.x, skin_oni.transform.position.y, -8.1f);
        }
        else if (whichSprite == "corn")
        {
            skin_selection.transform.position = new Vector3(skin_corn.transform.position.x, skin_corn.transform.position.y, -8.1f);
        }
        else if (whichSprite == "fish")
        {
            skin_selection.transform.position = new Vector3(skin_fish.transform.position.x, skin_fish.transform.position.y, -8.1f);
        }
        else if (whichSprite == "egg")
        {
            skin_selection.transform.position = new Vector3(skin_egg.transform.position.x, skin_egg.transform.position.y, -8.1f);
        }
        else if (whichSprite == "potato")
        {
            skin_selection.transform.position = new Vector3(skin_default.transform.position.x, skin_default.transform.position.y, -8.1f);
        }





        if (whichSFX == "default")
        {
            sfx_selection.transform.position = new Vector3(sfx_default.transform.position.x, sfx_default.transform.position.y, -8.1f);
        }
        else if (whichSFX == "cat")
        {
            sfx_selection.transform.position = new Vector3(sfx_cat.transform.position.x, sfx_cat.transform.position.y, -8.1f);
        }
        else if (whichSFX == "heart")
        {
            sfx_selection.transform.position = new Vector3(sfx_heart.transform.position.x, sfx_heart.transform.position.y, -8.1f);
        }
        else if (whichSFX == "rainbow")
        {
            sfx_selection.transform.position = new Vector3(sfx_rainbow.transform.position.x, sfx_rainbow.transform.position.y, -8.1f);
        }
        else if (whichSFX == "dna")
        {
            sfx_selection.transform.position = new Vector3(sfx_dna.transform.position.x, sfx_dna.transform.position.y, -8.1f);
        }
        else if (whichSFX == "sun")
        {
            sfx_selection.transform.position = new Vector3(sfx_sun.transform.position.x, sfx_sun.transform.position.y, -8.1f);
        }
        else if (whichSFX == "stick")
        {
            sfx_selection.transform.position = new Vector3(sfx_stick.transform.position.x, sfx_stick.transform.position.y, -8.1f);
        }
        else if (whichSFX == "zap")
        {
            sfx_selection.transform.position = new Vector3(sfx_zap.transform.position.x, sfx_zap.transform.position.y, -8.1f);
        }
        else if (whichSFX == "buni")
        {
            sfx_selection.transform.position = new Vector3(sfx_buni.transform.position.x, sfx_buni.transform.position.y, -8.1f);
        }
        else if (whichSFX == "cny")
        {
            sfx_selection.transform.position = new Vector3(sfx_cny.transform.position.x, sfx_cny.transform.position.y, -8.1f);
        }


        if (moveRandBubble)
        {
            if (roundNumber == 1 || roundNumber == 2 || roundNumber == 3 || roundNumber == 4)
            {
                randBubble.transform.Translate(Vector2.left * 2 * Time.deltaTime);
            }
            else if (roundNumber == 5)
            {
                randBubble.transform.Translate(Vector2.down * 2 * Time.deltaTime);
            }
            else if (roundNumber == 7)
            {
                randBubble.transform.Translate(Vector2.up * 2 * Time.deltaTime);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.tag == "bullet")
        {
            if (!bubbledUp)
            {
                Social.ReportScore(runDistance, "YOUR_LEADERBOARD_ID", (bool success) =>
                {
                });
                potatoAudioSrc[0].PlayOneShot(friedSound, 1f);
                potatoAudioSrc[1].Stop();
                moveRandBubble = false;
                speedChangeEnabled = false;
                bounceRight = true;
                startScore = false;
                gameOverRenderer.enabled = true;
                gameOverText.transform.position = new Vector3(0, 5, parameters_script.potatoZ - 1);
                gameOver = true;
                gameStarted = false;
                moveUp = false;

                isCircle = true;
                moveCircleSquare = false;
                movingRight = true;

                moveRing = false;
                moveBullets = false;
                moveshooterBullets = false;
                moveFallingFire = false;
                moveBackground = false;

                onGround = false;
                isChangingLv = false;

                railwayAnimator.enabled = false;
                railwaySpriteAnimator.enabled = false;

                potatoRigid.velocity = new Vector3(0, 0, 0);
                potatoRigid.isKinematic = true;
                background_script.movebgShield = false;

                sfAnimator.Play("smoke");
                potatoAnimator.Play(whichSprite + "_fries");

                startEnabled = false;

                for (int i = 0; i < shooterBullet.transform.childCount; i++)
                {
                    shooterBulletAnim[i].enabled = false;                    
                }
                for (int i = 0; i < fireShooter.transform.childCount; i++)
                {
                    fireShooterAnim[i].enabled = false;
                }
                if (runDistance > currentHighScore)
                {
                    currentHighScore = runDistance;
                    PlayerPrefs.SetInt("potatoRunHS", currentHighScore);
                    highScoreValue.text = currentHighScore.ToString() + "cm";
                }
                PlayerPrefs.SetInt("potatoRunGoodies", currentGoodies);
            }
            else
            {
                potatoAudioSrc[0].PlayOneShot(roundSound[1], 1f);
                bubbledUp = false;
                bubbleRenderer.enabled = false;
            }
		}
        else if (collision.gameObject.tag == "lava")
        {
            if (!bubbledUp)
            {
                Social.ReportScore(runDistance, "YOUR_LEADERBOARD_ID", (bool success) =>
                {
                });
                moveRandBubble = false;
                potatoAudioSrc[0].PlayOneShot(friedSound, 1f);
                potatoAudioSrc[1].Stop();
                speedChangeEnabled = false;
                bounceRight = true;
                startScore = false;
                gameOverRenderer.enabled = true;
                gameOverText.transform.position = new Vector3(0, 5, parameters_script.potatoZ - 1);
                gameOver = true;
                gameStarted = false;
                moveUp = false;

                moveRing = false;
                moveCircleSquare = false;
                moveBullets = false;
                moveshooterBullets = false;
                moveFallingFire = false;
                moveBackground = false;

                onGround = false;
                isChangingLv = false;

                railwayAnimator.enabled = false;
                railwaySpriteAnimator.enabled = false;

                potatoRigid.velocity = new Vector3(0, 0, 0);
                potatoRigid.isKinematic = true;
                background_script.movebgShield = false;

                sfAnimator.Play("smoke");
                potatoAnimator.Play(whichSprite + "_fries");

                startEnabled = false;

                if (runDistance > currentHighScore)
                {
                    currentHighScore = runDistance;
                    PlayerPrefs.SetInt("potatoRunHS", currentHighScore);
                    highScoreValue.text = currentHighScore.ToString() + "cm";
                }
                PlayerPrefs.SetInt("potatoRunGoodies", currentGoodies);
            }
            else
            {
                potatoAudioSrc[0].PlayOneShot(roundSound[1], 1f);
                bubbledUp = false;
                bubbleRenderer.enabled = false;
                potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity, 0);
            }
        }
        else if (collision.gameObject.tag == "square")
        {
            if (isCircle)
            {
                if (!bubbledUp)
                {
                    Social.ReportScore(runDistance, "YOUR_LEADERBOARD_ID", (bool success) =>
                    {
                    });
                    moveRandBubble = false;
                    potatoAudioSrc[0].PlayOneShot(friedSound, 1f);
                    potatoAudioSrc[1].Stop();
                    speedChangeEnabled = false;
                    bounceRight = true;
                    startScore = false;
                    gameOverRenderer.enabled = true;
                    gameOverText.transform.position = new Vector3(0, 5, parameters_script.potatoZ - 1);
                    gameOver = true;
                    gameStarted = false;
                    moveUp = false;

                    moveCircleSquare = false;
                    moveRing = false;
                    moveBullets = false;
                    moveshooterBullets = false;
                    moveFallingFire = false;
                    moveBackground = false;

                    onGround = false;
                    isChangingLv = false;

                    railwayAnimator.enabled = false;
                    railwaySpriteAnimator.enabled = false;

                    potatoRigid.velocity = new Vector3(0, 0, 0);
                    potatoRigid.isKinematic = true;
                    background_script.movebgShield = false;

                    sfAnimator.Play("smoke");
                    potatoAnimator.Play(whichSprite + "_fries");

                    startEnabled = false;

                    for (int i = 0; i < circleFire.transform.childCount; i++)
                    {
                        circleFireRigid[i].isKinematic = true;
                        circleFireRigid[i].velocity = new Vector3(0, 0, 0);
                    }
                    for (int i = 0; i < squareFire.transform.childCount; i++)
                    {
                        squareFireRigid[i].isKinematic = true;
                        squareFireRigid[i].velocity = new Vector3(0, 0, 0);
                    }
                    if (runDistance > currentHighScore)
                    {
                        currentHighScore = runDistance;
                        PlayerPrefs.SetInt("potatoRunHS", currentHighScore);
                        highScoreValue.text = currentHighScore.ToString() + "cm";
                    }
                    PlayerPrefs.SetInt("potatoRunGoodies", currentGoodies);
                }
                else
                {
                    bubbledUp = false;
                    bubbleRenderer.enabled = false;
                    potatoAudioSrc[0].PlayOneShot(roundSound[1], 1f);
                }
            }
            else if (!isCircle)
            {
                potatoAudioSrc[0].PlayOneShot(mineRoundCollSound, 1f);
            }
        }
        else if (collision.gameObject.tag == "circle")
        {
            if (!isCircle)
            {
                if (!bubbledUp)
                {
                    Social.ReportScore(runDistance, "YOUR_LEADERBOARD_ID", (bool success) =>
                    {
                    });
                    moveRandBubble = false;
                    potatoAudioSrc[0].PlayOneShot(friedSound, 1f);
                    potatoAudioSrc[1].Stop();
                    speedChangeEnabled = false;
                    bounceRight = true;
                    startScore = false;
                    gameOverRenderer.enabled = true;
                    gameOverText.transform.position = new Vector3(0, 5, parameters_script.potatoZ - 1);
                    gameOver = true;
                    gameStarted = false;
                    moveUp = false;

                    moveCircleSquare = false;
                    moveRing = false;
                    moveBullets = false;
                    moveshooterBullets = false;
                    moveFallingFire = false;
                    moveBackground = false;

                    onGround = false;
                    isChangingLv = false;

                    railwayAnimator.enabled = false;
                    railwaySpriteAnimator.enabled = false;

                    potatoRigid.velocity = new Vector3(0, 0, 0);
                    potatoRigid.isKinematic = true;
                    background_script.movebgShield = false;

                    sfAnimator.Play("smoke");
                    potatoAnimator.Play(whichSprite + "_fries");

                    startEnabled = false;

                    for (int i = 0; i < circleFire.transform.childCount; i++)
                    {
                        circleFireRigid[i].isKinematic = true;
                        circleFireRigid[i].velocity = new Vector3(0, 0, 0);
                    }
                    for (int i = 0; i < squareFire.transform.childCount; i++)
                    {
                        squareFireRigid[i].isKinematic = true;
                        squareFireRigid[i].velocity = new Vector3(0, 0, 0);
                    }
                    if (runDistance > currentHighScore)
                    {
                        currentHighScore = runDistance;
                        PlayerPrefs.SetInt("potatoRunHS", currentHighScore);
                        highScoreValue.text = currentHighScore.ToString() + "cm";
                    }
                    PlayerPrefs.SetInt("potatoRunGoodies", currentGoodies);
                }
                else
                {
                    bubbledUp = false;
                    bubbleRenderer.enabled = false;
                    potatoAudioSrc[0].PlayOneShot(roundSound[1], 1f);
                }
            }
            else if (isCircle)
            {
                potatoAudioSrc[0].PlayOneShot(mineRoundCollSound, 1f);
            }
        }
        else if (collision.gameObject.tag == "groundPlatform")
        {
            onGround = true;
        }
        else if (collision.gameObject.tag == "randBubble")
        {
            bubbleRenderer.enabled = true;
            bubbledUp = true;
        }
        if (collision.gameObject.tag == "bgShield")
        {
            moveRandBubble = false;
            randBubble.transform.position = new Vector3(7, 0, parameters_script.potatoZ);
            potatoAudioSrc[1].Stop();
            speedChangeEnabled = false;
            runDistance++;
            sfAnimator.Play("sfEmpty");
            
            if (background_script.speedUpFactor == 0.2f)
            {
                bullet_script.speedChangeTimer = 6.5f;
            }
            else
            {
                bullet_script.speedChangeTimer = 0.3f;
            }
            
            bullet_script.scrollSpeed = parameters_script.bulletStartSpeed;
            bullet_script.scrollSpeed2 = parameters_script.bulletStartSpeed2;
            bullet_script.shapeSpawnTimer = parameters_script.shapeSpawnTimerValue;
            
            mysteryBox_script.prizeRenderer.enabled = false;
            showNinjaText = false;
            ninjaText.text = string.Empty;

            moveRing = false;
            moveBullets = false;
            moveshooterBullets = false;
            moveFallingFire = false;
            moveCircleSquare = false;

            onGround = false;
            potatoRigid.velocity = new Vector3(0, 0, 0);
            potatoRigid.isKinematic = true;
            potatoCollider.enabled = false;

            potatoAnimator.Play(whichSprite + "_spin");
            for (int i = 0; i < shooterBullet.transform.childCount; i++)
            {
                shooterBulletAnim[i].enabled = false;
            }
            for (int i = 0; i < fireShooter.transform.childCount; i++)
            {
                fireShooterAnim[i].enabled = false;
            }

            isChangingLv = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {

        if (collision.gameObject.tag == "bgShield")
        {
            if (bubbleEnabled)
            {
                bubbledUp = true;
                bubbleRenderer.enabled = bubbledUp;
            }
            isChangingLv = false;
            if (roundNumber == 1)
            {
                int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                if (randomRand == 0)
                {
                    randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), ((UnityEngine.Random.Range(0, 2) * 1.5f)) - 0.3f, parameters_script.potatoZ);
                    moveRandBubble = true;
                }
                if (lanesSpecialist)
                {
                    speedChangeEnabled = false;
                }
                else
                {
                    speedChangeEnabled = true;
                }
                
                startScore = true;
                moveBackground = true;
                moveBullets = true;
                moveFallingFire = false;
                moveUp = false;
                moveCircleSquare = false;
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 2)
            {
                if (potatoRunHint_2 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    startScore = false;
                    moveBackground = false;
                    hintRenderer.sprite = hint2;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    hintIsUp = true;
                    
                }
                else
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), UnityEngine.Random.Range(-2, 3), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    if (waterSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }

                    startScore = true;
                    moveBackground = true;
                    moveBullets = true;
                    moveFallingFire = false;
                    moveUp = false;
                    moveCircleSquare = false;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 3)
            {
                if (potatoRunHint_3 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint3;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                    
                }
                else
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), UnityEngine.Random.Range(-2, 3), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    if (skySpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    startScore = true;
                    moveBackground = true;
                    potatoAnimator.Play(whichSprite + "_flap2");
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue;
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity, 0);

                    moveBullets = true;
                    moveFallingFire = false;
                    moveCircleSquare = false;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 4)
            {
                if (potatoRunHint_4 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint4;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                    
                }
                else
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(8, 21), 0, parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    if (forestSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }

                    startScore = true;
                    moveBackground = true;
                    potatoCollider.enabled = true;
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue2;
                    potatoRigid.velocity = new Vector3(potatoRigid.velocity.x, upVelocity2 * 1, 0);

                    moveRing = true;
                    moveCircleSquare = false;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 5)
            {
                if (potatoRunHint_5 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint5;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                    
                }
                else
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(-2, 3), UnityEngine.Random.Range(8, 21), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    if (chutesSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }

                    startScore = true;
                    moveBackground = true;
                    moveUp = false;
                    moveFallingFire = true;
                    movingRight = true;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 6)
            {
                if (potatoRunHint_6 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint6;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                    
                }
                else
                {
                    if (minesSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    startScore = true;
                    moveBackground = true;
                    isCircle = true;
                    moveCircleSquare = true;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 7)
            {
                if (potatoRunHint_7 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint7;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                  
                }
                else
                {
                    int randomRand = UnityEngine.Random.Range(0, randBubbleMax);
                    if (randomRand == 0)
                    {
                        randBubble.transform.position = new Vector3(UnityEngine.Random.Range(-2, 3), UnityEngine.Random.Range(-20, -7), parameters_script.potatoZ);
                        moveRandBubble = true;
                    }
                    if (ovenSpecialist)
                    {
                        speedChangeEnabled = false;
                    }
                    else
                    {
                        speedChangeEnabled = true;
                    }
                    
                    bounceRight = true;
                    startScore = true;
                    moveBackground = true;
                    potatoAnimator.Play(whichSprite + "_bounce");
                    potatoRigid.isKinematic = false;
                    potatoRigid.gravityScale = gravityValue;
                    potatoRigid.velocity = new Vector3(xVelocity, upVelocity, 0);

                    moveBullets = true;
                    moveFallingFire = false;
                }
                background_script.transitionTimer = parameters_script.transitionTimer;
                showNinjaText = false;
                ninjaText.text = string.Empty;
            }
            else if (roundNumber == 8)
            {
                if (potatoRunHint_8 == 0)
                {
                    potatoRenderer.enabled = false;
                    bubbleRenderer.enabled = false;
                    hintRenderer.sprite = hint8;
                    hintRenderer.enabled = true;
                    hintCollider.enabled = true;
                    startScore = false;
                    moveBackground = false;
                    hintIsUp = true;
                    
                }
                else
                {
                    speedChangeEnabled = false;
                    startScore = false;
                    moveBackground = false;
                    moveshooterBullets = true;
                    for (int i = 0; i < shooterBullet.transform.childCount; i++)
                    {
                        shooterBulletAnim[i].enabled = true;
                    }
                    for (int i = 0; i < fireShooter.transform.childCount; i++)
                    {
                        fireShooterAnim[i].enabled = true;
                    }
                }
                background_script.transitionTimer = parameters_script.transitionTimerNinja;
                showNinjaText = true;
            }
        }
	}

    private void RequestInterstitial()
    {
#if UNITY_EDITOR
        string adUnitId = "ca-app-pub-3940256099942544/1033173712";
#elif UNITY_ANDROID
        string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.HandleOnAdLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
    }

    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    void DestroyInterStitial()
    {
        this.interstitial.Destroy();
    }
}
