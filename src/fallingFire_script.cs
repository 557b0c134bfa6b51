/*
 * Spawns a pool of nine fire sprites and drops them in waves of three, with each fire in a
 * different lane. Start collects and scales the parent's children. While
 * potato_script.moveFallingFire is true, Update counts down a spawn timer. When it expires, Update
 * places the next group of three at the reset height in three different random x lanes, arms their
 * move timers and cycles the group index 1, 2, 3, 1. A child falls while its timer is positive.
 * Nine trigger classes, one per child, zero that child's entry in the shared static fireMoveTimer
 * and lift it back to the reset height when a collider tagged potato enters it, so the child order
 * must match those indexes.
 */
using UnityEngine;

public class fallingFire_script : MonoBehaviour
{
    /// <summary>
    /// Static so the per-fire trigger classes can send a fire back to this height after a hit.
    /// </summary>
    public static float fallingFireResetPos = 4;

    private int currentPos;

    /// <summary>
    /// Seconds until the next group spawns; static, so it is reachable through the class name.
    /// </summary>
    public static float fireSpawnTimer;
    /// <summary>
    /// Selects the group of three children the next spawn uses: 1 for indexes 0-2, 2 for 3-5, 3 for
    /// 6-8.
    /// </summary>
    public static int groupNo;

    private Vector3 worldDimens;
    private float worldScreenWidth, worldScreenHeight;

    private Transform[] fallingFireChild;
    private SpriteRenderer[] fallingFireRenderer;
    private Animator[] fallingFireAnimator;
    /// <summary>
    /// Remaining fall time for each child. It is static so the trigger classes can stop a fire by
    /// writing 0 at its index.
    /// </summary>
    public static float[] fireMoveTimer;

    /// <summary>
    /// Seconds a fire keeps falling after it spawns.
    /// </summary>
    private float moveTimerValue = 8f;

    // Start is called before the first frame update
    void Start()
    {
        currentPos = 0;
		groupNo = 1;
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        // Same view-size calculation as the other scripts: full height from orthographicSize,
        // width from the aspect ratio.
        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        // The arrays are sized to the child count, but Update addresses indexes 0 to 8 directly,
        // so the parent needs at least nine children.
        fallingFireChild = new Transform[transform.childCount];
        fallingFireRenderer = new SpriteRenderer[transform.childCount];
        fallingFireAnimator = new Animator[transform.childCount];
        fireMoveTimer = new float[transform.childCount];

        for (int x = 0; x < transform.childCount; x++)
        {
            fallingFireChild[x] = transform.GetChild(x);
            // Every fire starts stacked at x 0 at the reset height. Its timer is still 0 from the
            // fresh array, so it stays put until its group spawns.
            fallingFireChild[x].position = new Vector3(0, fallingFireResetPos, parameters_script.bulletZ);
            fallingFireRenderer[x] = fallingFireChild[x].GetComponent<SpriteRenderer>();
            fallingFireAnimator[x] = fallingFireChild[x].GetComponent<Animator>();

            float spriteWidth = fallingFireRenderer[x].sprite.bounds.size.x;
            float spriteHeight = fallingFireRenderer[x].sprite.bounds.size.y;
            fallingFireChild[x].localScale = new Vector3(worldScreenWidth / spriteWidth * parameters_script.fallingFireWidthScale, worldScreenHeight / spriteHeight * parameters_script.fallingFireHeightScale, 1);
        }
        // The first delay uses the second start values. Later delays divide by the live scroll
        // speed, so the spacing in distance stays about the same as speed changes. Example: 4 / 2
        // gives 2 seconds.
        fireSpawnTimer = parameters_script.bulletSpawnTimerValue2 / parameters_script.bulletStartSpeed2;
    }

    // Update is called once per frame
    void Update()
    {

        if (potato_script.moveFallingFire == true)
        {
            // The countdown only runs while the flag is true, so turning the flag off freezes both
            // spawning and falling.
            fireSpawnTimer -= Time.deltaTime;

            if (fireSpawnTimer <= 0)
            {
                int lane1,lane2,lane3;

                // Integer Random.Range excludes its upper bound, so lanes are x = -2 to 2, five in
                // all.
                lane1 = UnityEngine.Random.Range(-2, 3);
                // Redraws until lane2 differs from lane1. The loop ends because more than two lane
                // values exist.
                do
                {
                    lane2 = UnityEngine.Random.Range(-2, 3);
                } while (lane1 == lane2);

                // lane3 must differ from both earlier lanes, so the three fires of a wave never
                // share a lane.
                do
                {
                    lane3 = UnityEngine.Random.Range(-2, 3);
                } while (lane3 == lane1 || lane3 == lane2);

                // Groups rotate, so a falling group is only pulled back up after two other groups
                // have spawned.
                if (groupNo == 1)
                {
                    fallingFireChild[0].position = new Vector3(lane1, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[1].position = new Vector3(lane2, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[2].position = new Vector3(lane3, fallingFireResetPos, parameters_script.bulletZ);
                    for (int x = 0; x < 3; x++)
                    {
                        // Arms this group's fall time. Fires in other groups keep counting down
                        // from wherever they are.
                        fireMoveTimer[x] = moveTimerValue;
                    }
                    groupNo = 2;
                } else if (groupNo == 2)
                {
                    fallingFireChild[3].position = new Vector3(lane1, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[4].position = new Vector3(lane2, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[5].position = new Vector3(lane3, fallingFireResetPos, parameters_script.bulletZ);
                    for (int x = 3; x < 6; x++)
                    {
                        fireMoveTimer[x] = moveTimerValue;
                    }
                    groupNo = 3;
                } else if (groupNo == 3)
                {
                    fallingFireChild[6].position = new Vector3(lane1, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[7].position = new Vector3(lane2, fallingFireResetPos, parameters_script.bulletZ);
                    fallingFireChild[8].position = new Vector3(lane3, fallingFireResetPos, parameters_script.bulletZ);
                    for (int x = 6; x < 9; x++)
                    {
                        fireMoveTimer[x] = moveTimerValue;
                    }
                    groupNo = 1;
                }

                // The next interval shrinks as scrollSpeed2 grows. Example: 6 / 3 = 2 seconds, and
                // 6 / 4 = 1.5 seconds. A speed of 0 gives float infinity, and no further group
                // spawns.
                fireSpawnTimer = parameters_script.bulletSpawnTimerValue / bullet_script.scrollSpeed2;
            }

            for (int x = 0; x < transform.childCount; x++)
            {
                // Timers keep decreasing below zero; only whether the value is positive matters.
                fireMoveTimer[x] = fireMoveTimer[x] - Time.deltaTime;
                if (fireMoveTimer[x] > 0)
                {
                    // The falling animation is requested on every frame the fire moves. A stopped
                    // fire keeps whichever state it was last in.
                    fallingFireAnimator[x].Play("fire_fall");
                    // Moves the fire down at scrollSpeed2 world units per second, scaled by frame
                    // time so the speed does not depend on frame rate.
                    fallingFireChild[x].Translate(Vector2.down * bullet_script.scrollSpeed2 * Time.deltaTime);
                }
            }

            
        } else
        {
            for (int x = 0; x < transform.childCount; x++)
            {
                // With movement off, every fire switches to the idle animation and stays where it
                // is.
                fallingFireAnimator[x].Play("fire_fall_idle");
            }
        }
    }
}

/// <summary>
/// Trigger for the first child. The eight classes below repeat the same logic for child indexes 1
/// to 8.
/// </summary>
public class fallingfire1_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // A 0 here ends this fire's movement in Update's loop. Index 0 ties this class to the
            // first child.
            fallingFire_script.fireMoveTimer[0] = 0;
            // Keeps x and z and lifts the fire to the reset height, where it waits until its group
            // respawns.
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire2_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same as the first trigger, for child index 1.
            fallingFire_script.fireMoveTimer[1] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire3_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 2.
            fallingFire_script.fireMoveTimer[2] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire4_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 3, the first fire of group 2.
            fallingFire_script.fireMoveTimer[3] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire5_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 4.
            fallingFire_script.fireMoveTimer[4] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire6_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 5.
            fallingFire_script.fireMoveTimer[5] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire7_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 6, the first fire of group 3.
            fallingFire_script.fireMoveTimer[6] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire8_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 7.
            fallingFire_script.fireMoveTimer[7] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}

public class fallingfire9_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Same pattern, for child index 8.
            fallingFire_script.fireMoveTimer[8] = 0;
            transform.position = new Vector3(transform.position.x, fallingFire_script.fallingFireResetPos, transform.position.z);
        }
    }
}
