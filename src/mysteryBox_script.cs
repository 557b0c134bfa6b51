/*
 * Runs a mystery box. When a collider tagged potato enters its trigger, it rolls a random index
 * and either unlocks one of eighteen cosmetic objects or shows a no-prize sprite. The trigger
 * handler picks the result and sets flags. Update then reads the Animator state to reveal the
 * prize sprite, fly it to potatoSack, or hide it after a timer. Unlocks are saved to PlayerPrefs
 * and reported through Social. randomRollMax is static, and IAPManager sets it to 17 or 34
 * depending on whether a given product has a receipt or is bought.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class mysteryBox_script : MonoBehaviour
{
    /// <summary>
    /// Index i here, in prizeSprite and in whichAestString must name the same item. Start throws if
    /// this array holds fewer than noOfPrizes objects.
    /// </summary>
    public GameObject[] whichAest;
    private SpriteRenderer[] aestRenderer;
    private BoxCollider2D[] aestCollider;
    private SpriteRenderer boxRenderer;
    private Vector3 worldDimens;
    private float worldScreenWidth, worldScreenHeight;
    private string[] whichAestString;
    public GameObject mysteryPrize;
    public static SpriteRenderer prizeRenderer;
    /// <summary>
    /// Static; set true to make the prize sprite fly to potatoSack, and cleared when it arrives.
    /// </summary>
    public static bool mysteryPrizeMove;
    /// <summary>
    /// Set only when the last roll unlocked a new item, so Update starts a flight only for a real
    /// prize.
    /// </summary>
    private bool prizeMoveEnabled;
    public GameObject potatoSack;

    /// <summary>
    /// Prize indexes run from 0 to 17; any roll at or above this counts as no prize.
    /// </summary>
    private int noOfPrizes = 18;
    private Animator boxAnimator;
    public Sprite noPrize;
    public Sprite[] prizeSprite;
    private float noPrizeTimer;

    public static int randomPrize;
    /// <summary>
    /// This is the exclusive upper bound of the roll. At 34 the roll gives 0..33, so 18 of 34
    /// values hit a prize index; at 17 every value from 0 to 16 hits one.
    /// </summary>
    public static int randomRollMax = 34;

    /// <summary>
    /// Update copies the two statics into these every frame; because they are public, Unity shows
    /// them in the Inspector.
    /// </summary>
    public int dummy, dummy2;

    // Use this for initialization
    void Start()
    {
        prizeMoveEnabled = false;
        noPrizeTimer = 0;
        // 100 is above every prize index, so Update's prize-flight check stays false until the
        // first roll.
        randomPrize = 100;

        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));

        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;

        boxAnimator = GetComponent<Animator>();
        boxRenderer = GetComponent<SpriteRenderer>();
        float renderWidth = boxRenderer.sprite.bounds.size.x;
        float renderHeight = boxRenderer.sprite.bounds.size.y;
        // Scales the box to span 40% of screen width and 25% of height. Example: a 10-unit view at
        // 16:9 is 17.78 wide, so a sprite 2 units wide gets an x scale of 3.56 and is drawn 7.11
        // wide.
        transform.localScale = new Vector3((worldScreenWidth / renderWidth) * 0.4f, (worldScreenHeight / renderHeight) * 0.25f, 1.0f);

        prizeRenderer = mysteryPrize.transform.GetComponent<SpriteRenderer>();
        float renderWidth2 = prizeRenderer.sprite.bounds.size.x;
        float renderHeight2 = prizeRenderer.sprite.bounds.size.y;
        mysteryPrize.transform.localScale = new Vector3((worldScreenWidth / renderWidth2) * 0.09f, (worldScreenHeight / renderHeight2) * 0.058f, 1.0f);
        // Hidden until the Animator reaches rollPrize.
        prizeRenderer.enabled = false;

        aestRenderer = new SpriteRenderer[noOfPrizes];
        aestCollider = new BoxCollider2D[noOfPrizes];

        whichAestString = new string[noOfPrizes];

        // PlayerPrefs keys, one per prize, in the same order as whichAest and prizeSprite; each
        // key is set to 1 on unlock.
        whichAestString[0] = "potatoRunskinWhite";
        whichAestString[1] = "potatoRunsfxCat";
        whichAestString[2] = "potatoRunsfxHeart";
        whichAestString[3] = "potatoRunsfxRainbow";
        whichAestString[4] = "potatoRunsfxDna";
        whichAestString[5] = "potatoRunskinPidg";
        whichAestString[6] = "potatoRunsfxSun";
        whichAestString[7] = "potatoRunsfxStick";
        whichAestString[8] = "potatoRunskinCow";
        whichAestString[9] = "potatoRunskinCrab";
        whichAestString[10] = "potatoRunskinBroc";
        whichAestString[11] = "potatoRunskinOni";
        whichAestString[12] = "potatoRunsfxZap";
        whichAestString[13] = "potatoRunsfxBuni";
        whichAestString[14] = "potatoRunsfxCny";
        whichAestString[15] = "potatoRunskinCorn";
        whichAestString[16] = "potatoRunskinFish";
        whichAestString[17] = "potatoRunskinEgg";


        for (int i=0; i< noOfPrizes; i++)
        {
            // The enabled flags of these cached components are how the trigger handler tells
            // whether an item is already owned.
            aestRenderer[i] = whichAest[i].transform.GetComponent<SpriteRenderer>();
            aestCollider[i] = whichAest[i].transform.GetComponent<BoxCollider2D>();
        }

    }

    // Update is called once per frame
    void Update()
    {
        dummy = randomRollMax;
        dummy2 = randomPrize;
        if (mysteryPrizeMove == true)
        {
            // Moves the prize at 10 units per second toward the sack, 0.1 in front of the box in
            // z. MoveTowards lands exactly on the target once it is within one step, so the exact
            // x comparison below becomes true.
            mysteryPrize.transform.position = Vector3.MoveTowards(mysteryPrize.transform.position, new Vector3(potatoSack.transform.position.x, potatoSack.transform.position.y, (transform.position.z-0.1f)), 10 * Time.deltaTime);
            if(mysteryPrize.transform.position.x == potatoSack.transform.position.x)
            {
                mysteryPrizeMove = false;
                prizeRenderer.enabled = false;
            }
        }
        else
        {
            // While not flying, the prize stays 0.7 units above the box.
            mysteryPrize.transform.position = new Vector3(transform.position.x, transform.position.y + 0.7f, (transform.position.z - 0.1f));
        }
        // Checks layer 0 of the Animator; the prize or no-prize sprite is revealed during
        // rollPrize.
        if (boxAnimator.GetCurrentAnimatorStateInfo(0).IsName("rollPrize"))
        {
            prizeRenderer.enabled = true;
        }

        // Starts the flight only after a new unlock, and only once the box reaches box_opened.
        if (randomPrize < noOfPrizes && prizeMoveEnabled == true)
        {
            if (boxAnimator.GetCurrentAnimatorStateInfo(0).IsName("box_opened"))
            {
                mysteryPrizeMove = true;
            }
        }

        // Counts down the 2 seconds set by a no-prize or repeat roll, then hides the sprite.
        if (noPrizeTimer > 0)
        {
            noPrizeTimer -= Time.deltaTime;
            if(noPrizeTimer <= 0)
            {
                prizeRenderer.enabled = false;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            boxAnimator.Play("box_anim");

            // Integer Random.Range never returns randomRollMax itself.
            randomPrize = Random.Range(0, randomRollMax);

            if(randomPrize < noOfPrizes)
            {
                // An enabled renderer means the item is already owned, so rolling it again counts
                // as no prize.
                if (aestRenderer[randomPrize].enabled == true)
                {
                    prizeRenderer.sprite = noPrize;
                    noPrizeTimer = 2.0f;
                    prizeMoveEnabled = false;
                }
                else
                {
                    prizeRenderer.sprite = prizeSprite[randomPrize];
                    // Enabling the object's renderer and collider shows the item and marks it
                    // owned for later rolls.
                    aestRenderer[randomPrize].enabled = true;
                    aestCollider[randomPrize].enabled = true;
                    prizeMoveEnabled = true;
                    // Saves the unlock under the key at the same index in whichAestString.
                    PlayerPrefs.SetInt(whichAestString[randomPrize], 1);
                    if (randomPrize == 0)
                    {
                        // Each index reports its own achievement at 100% progress; the callback
                        // ignores the result.
                        Social.ReportProgress("CgkIvsepwvMIEAIQAw", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 1)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQAg", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 2)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQDw", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 3)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQEA", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 4)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQDg", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 5)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQBA", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 6)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQEg", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 7)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQEQ", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 8)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQCw", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 9)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQBw", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 10)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQBQ", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 11)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQCQ", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 12)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQEw", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 13)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQDA", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 14)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQDQ", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 15)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQBg", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 16)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQCg", 100.0f, (bool success) =>
                        {
                        });
                    }
                    else if (randomPrize == 17)
                    {
                        Social.ReportProgress("CgkIvsepwvMIEAIQCA", 100.0f, (bool success) =>
                        {
                        });
                    }
                }
            }
            else
            {
                // A roll at or above noOfPrizes shows the no-prize sprite for 2 seconds and blocks
                // the flight.
                prizeRenderer.sprite = noPrize;
                noPrizeTimer = 2.0f;
                prizeMoveEnabled = false;
            }
        }
    }
}
