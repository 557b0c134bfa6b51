/*
 * Runs a pool of fireball children under this object. Start scales them and parks them just past
 * the right screen edge. Each frame, while potato_script.moveBullets is set, a spawn countdown
 * activates the next child in round-robin order, and every child whose timer is still positive
 * moves in the pattern for potato_script.roundNumber. The static bulletTimer array is shared with
 * the bullet1 to bullet8 scripts, which zero their own slot and send their child back to
 * bulletResetPos when it touches a "potato"-tagged collider. When potato_script.speedChangeEnabled
 * is set, a second countdown clears every hazard group (bullets, rings, falling fire, circles and
 * squares), raises both scroll speeds and plays an effect and a sound.
 */
using UnityEngine;

public class bullet_script : MonoBehaviour
{
    // sound
    private AudioSource audioSource;
    /// <summary>
    /// Played once, at full volume, each time the speed-change countdown runs out.
    /// </summary>
    public AudioClip speedupSound;
    public AudioClip slowdownSound;

    /// <summary>
    /// Full-screen overlay that Start scales and places, and that plays "speedup_anim" on each
    /// speed-up.
    /// </summary>
    public GameObject speedChangeEffect;
    private SpriteRenderer speedChangeRenderer;
    private Animator speedChangeAnim;

    // Spawn time
    public static float shapeSpawnTimer;
    /// <summary>
    /// Seconds left until the next speed-up. It starts at speedChangeTimerValue (6.5) and is set to
    /// 30 after each speed-up, so the first speed-up comes much sooner than later ones.
    /// </summary>
    public static float speedChangeTimer;
    float speedChangeTimerValue;

    // reset position
    public static float bulletResetPos;
    /// <summary>
    /// Start sets this to false.
    /// </summary>
    public static bool hasSpedUp;
    private bool hasReset;

    /// <summary>
    /// Seconds a freshly spawned bullet keeps moving. Once its bulletTimer slot reaches zero or
    /// below, Update stops moving it and it stays where it is until it is spawned again.
    /// </summary>
    private float bulletTimerValue = 8f;
    private float difficultyTimerValue = 3f;

    public float dummy;

    // all the bullets
    Transform[] bulletChild;
    /// <summary>
    /// Parallel per-child caches filled in Start, all indexed like bulletChild, so Update never has
    /// to look components up.
    /// </summary>
    SpriteRenderer[] bulletRenderer;
    Animator[] bulletAnimator;
    CircleCollider2D[] bulletCollider;
    /// <summary>
    /// One countdown per child. It is static so each bulletN_script can zero its own index on a
    /// potato hit, which stops that child moving.
    /// </summary>
    public static float[] bulletTimer;
    /// <summary>
    /// Per-child vertical direction in rounds 2 and 3, where 1 moves up and 0 moves down. It is
    /// picked at random on every spawn and flipped when the bullet reaches a limit.
    /// </summary>
    int[] randomDir;
    /// <summary>
    /// Per-child vertical limits that only round 3 movement reads. A round 2 or 3 spawn sets them
    /// to the spawn height plus or minus 0.5.
    /// </summary>
    float[] maxHeight;
    float[] minHeight;
    private float difficultyTimer;

    // bullet spawn timer
    public static float bulletSpawnTimer;
    // current bullet count
    public static int bulletCounter;

    // ring front
    public GameObject ringFront;
    public GameObject ringBack;
    /// <summary>
    /// Cached ring children, so the speed-up reset can reposition them without child lookups.
    /// </summary>
    Transform[] ringfrontChild;
    Transform[] ringbackChild;

    // falling stars
    public GameObject fallingFire;
    Transform[] fallingFireChild;

    // circle and square
    public GameObject circleFire;
    Transform[] circleFireChild;
    public GameObject squareFire;
    Transform[] squareFireChild;
    /// <summary>
    /// Rigidbodies of the circle and square hazards. They are made kinematic and stopped on a
    /// speed-up, so physics no longer carries them.
    /// </summary>
    Rigidbody2D[] circleRigid;
    Rigidbody2D[] squareRigid;

    // speed
    public static float scrollSpeed;
    /// <summary>
    /// Speeds in world units per second. scrollSpeed drives round 1, and scrollSpeed2 drives rounds
    /// 2, 3 and 7 (times 1.5 in round 7). Both are multiplied by 1 + speedUpFactor on each
    /// speed-up.
    /// </summary>
    public static float scrollSpeed2;
    // world display
    float worldScreenWidth;
    float worldScreenHeight;
    /// <summary>
    /// World position of the screen's top-right corner. Its x gives the reset column for bullets
    /// and rings.
    /// </summary>
    private Vector3 worldDimens;
    // Start is called before the first frame update

    void Start()
    {
        speedChangeTimerValue = 6.5f;
        speedChangeTimer = speedChangeTimerValue;

        // circleSquare_script reloads its spawn countdown from this value after every shape it
        // launches.
        shapeSpawnTimer = parameters_script.shapeSpawnTimerValue;

        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        // Two units beyond the right edge: if that corner lies at x 5, parked bullets wait at x 7,
        // off screen.
        bulletResetPos = worldDimens.x + 2f;

        scrollSpeed = parameters_script.bulletStartSpeed;
        scrollSpeed2 = parameters_script.bulletStartSpeed2;

        hasSpedUp = false;
        difficultyTimer = difficultyTimerValue;

        audioSource = GetComponent<AudioSource>();
        hasReset = true;
        // bullet timer
        bulletSpawnTimer = parameters_script.bulletSpawnTimerValue / scrollSpeed;
        bulletCounter = 0;

        // setting scale
        worldScreenHeight = Camera.main.orthographicSize * 2;
        // Orthographic size is half the visible height, and the width follows from the screen's
        // aspect ratio. Size 5 on a 1920×1080 screen gives 10 by about 17.78 units.
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        maxHeight = new float[transform.childCount];
        minHeight = new float[transform.childCount];

        // change bullet scale
        bulletChild = new Transform[transform.childCount];
        bulletRenderer = new SpriteRenderer[transform.childCount];
        bulletAnimator = new Animator[transform.childCount];
        bulletCollider = new CircleCollider2D[transform.childCount];
        bulletTimer = new float[transform.childCount];
        randomDir = new int[transform.childCount];
        // Every child of this object is treated as a bullet and needs a SpriteRenderer, an
        // Animator and a CircleCollider2D.
        for (int i = 0; i < transform.childCount; i++)
        {
            bulletChild[i] = transform.GetChild(i);
            bulletRenderer[i] = bulletChild[i].GetComponent<SpriteRenderer>();
            bulletAnimator[i] = bulletChild[i].GetComponent<Animator>();
            bulletCollider[i] = bulletChild[i].GetComponent<CircleCollider2D>();
            float bulletSpriteWidth = bulletRenderer[i].sprite.bounds.size.x;
            float bulletSpriteHeight = bulletRenderer[i].sprite.bounds.size.y;
            // This scale makes the sprite fill the screen, multiplied by a fraction from
            // parameters_script. A 1-unit sprite in a 10-unit view with bulletWidthScale 0.05 gets
            // an x scale of 0.5.
            bulletChild[i].localScale = new Vector3((worldScreenWidth / bulletSpriteWidth) * parameters_script.bulletWidthScale, (worldScreenHeight / bulletSpriteHeight) * parameters_script.bulletHeightScale, 1);
            bulletChild[i].position = new Vector3(bulletResetPos, parameters_script.midplatY + 0.5f, parameters_script.bulletZ);
            bulletTimer[i] = 0f;
            randomDir[i] = 0;
            maxHeight[i] = 2f;
            minHeight[i] = -2f;
        }

        ringfrontChild = new Transform[ringFront.transform.childCount];
        ringbackChild = new Transform[ringBack.transform.childCount];
        // Both ring arrays are filled with the same index, so ringBack needs at least as many
        // children as ringFront.
        for (int i = 0; i < ringFront.transform.childCount; i++)
        {
            ringfrontChild[i] = ringFront.transform.GetChild(i);
            ringbackChild[i] = ringBack.transform.GetChild(i);
        }

        fallingFireChild = new Transform[fallingFire.transform.childCount];
        for (int i = 0; i < fallingFire.transform.childCount; i++)
        {
            fallingFireChild[i] = fallingFire.transform.GetChild(i);
        }

        speedChangeRenderer = speedChangeEffect.GetComponent<SpriteRenderer>();
        speedChangeAnim = speedChangeEffect.GetComponent<Animator>();
        // Centred, at z -5.1, which is 0.1 below the border's z of -5.
        speedChangeEffect.transform.position = new Vector3(0, 0, -5.1f);

        float speedChangeSpriteWidth = speedChangeRenderer.sprite.bounds.size.x;
        float speedChangeSpriteHeight = speedChangeRenderer.sprite.bounds.size.y;
        // Full screen width, and backgroundHeightScale times the screen height.
        speedChangeEffect.transform.localScale = new Vector3(
              worldScreenWidth / speedChangeSpriteWidth,
              (worldScreenHeight / speedChangeSpriteHeight) * parameters_script.backgroundHeightScale,
              1);

        circleFireChild = new Transform[circleFire.transform.childCount];
        squareFireChild = new Transform[squareFire.transform.childCount];
        circleRigid = new Rigidbody2D[circleFire.transform.childCount];
        squareRigid = new Rigidbody2D[squareFire.transform.childCount];
        for (int i = 0; i < circleFire.transform.childCount; i++)
        {
            circleFireChild[i] = circleFire.transform.GetChild(i);
            circleRigid[i] = circleFireChild[i].GetComponent<Rigidbody2D>();
        }
        for (int i = 0; i < squareFire.transform.childCount; i++)
        {
            squareFireChild[i] = squareFire.transform.GetChild(i);
            squareRigid[i] = squareFireChild[i].GetComponent<Rigidbody2D>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the countdown into a public field, where it shows in the Inspector.
        dummy = speedChangeTimer;
        if (potato_script.moveBullets)
        {
            // The spawn countdown only runs while bullets are allowed to move, so pausing delays
            // the next spawn too.
            bulletSpawnTimer -= Time.deltaTime;
            if (bulletSpawnTimer <= 0f)
            {
                // Random.Range with int arguments excludes its maximum, so this picks 0 or 1.
                randomDir[bulletCounter] = Random.Range(0, 2);
                // spawn bullet 1
                bulletRenderer[bulletCounter].enabled = true;
                bulletCollider[bulletCounter].enabled = true;
                // Arms the move countdown. The loop below moves this bullet for 8 seconds unless a
                // potato hit zeroes the timer first.
                bulletTimer[bulletCounter] = bulletTimerValue;
                // Round 1 puts the bullet on the middle or top platform with equal chance. It
                // reloads the interval from the current scrollSpeed, so a speed-up also shortens
                // the gaps.
                if (potato_script.roundNumber == 1)
                {
                    // lvl 1 and 2
                    int random = Random.Range(0, 2);
                    float platformY;
                    if (random == 0)
                    {
                        platformY = parameters_script.midplatY;
                    }
                    else
                    {
                        platformY = parameters_script.topplatY;
                    }
                    bulletChild[bulletCounter].position = new Vector3(bulletResetPos, platformY + parameters_script.bulletPlatformYOffset, parameters_script.bulletZ);
                    // for speed changes
                    bulletSpawnTimer = parameters_script.bulletSpawnTimerValue / scrollSpeed;
                }
                else if (potato_script.roundNumber == 2 || potato_script.roundNumber == 3)
                {
                    // lvl 3
                    int random = Random.Range(0, 5);
                    // random runs from 0 to 4, so the spawn y is -2, -1, 0, 1 or 2, and the limits
                    // sit 0.5 on either side. Trace for random 4: y is 2, maxHeight is 2.5 and
                    // minHeight is 1.5.
                    bulletChild[bulletCounter].position = new Vector3(bulletResetPos, -2 + random, parameters_script.bulletZ);
                    maxHeight[bulletCounter] = -2 + random + 0.5f;
                    minHeight[bulletCounter] = -2 + random - 0.5f;
                    if (maxHeight[bulletCounter] >= 2.5f) { maxHeight[bulletCounter] = 2.5f; }
                    if (minHeight[bulletCounter] <= -2.5f) { minHeight[bulletCounter] = -2.5f; }
                    // for speed changes
                    bulletSpawnTimer = parameters_script.bulletSpawnTimerValue2 / scrollSpeed2;
                }
                else if (potato_script.roundNumber == 7)
                {
                    // round 7
                    int random = Random.Range(-2, 3);
                    // Round 7 launches from below the view at y -4, at an integer x from -2 to 2.
                    // Its interval uses 1.5 times scrollSpeed2 to match the faster upward motion.
                    bulletChild[bulletCounter].position = new Vector3(random, -4f, parameters_script.bulletZ);
                    // for speed changes
                    bulletSpawnTimer = parameters_script.bulletSpawnTimerValue / (scrollSpeed2 * 1.5f);
                }

                // Wraps to 0 after the last child, which keeps the index inside every per-child
                // array. With eight children, the ninth spawn takes over the first bullet wherever
                // it is.
                bulletCounter++;
                if (bulletCounter >= transform.childCount)
                {
                    bulletCounter = 0;
                }
            }

            // Every slot counts down each frame, including idle ones, whose timers go negative.
            // Only a positive timer makes a bullet move.
            for (int i = 0; i < transform.childCount; i++)
            {
                // moving bullets that are active until bullet timer
                bulletTimer[i] = bulletTimer[i] - Time.deltaTime;
                if (bulletTimer[i] > 0)
                {
                    // if lvl 1
                    if (potato_script.roundNumber == 1)
                    {
                        // Speed times deltaTime is the distance moved this frame, which keeps
                        // motion independent of frame rate.
                        bulletChild[i].transform.Translate(Vector2.left * scrollSpeed * Time.deltaTime);
                        bulletAnimator[i].Play("fire_run");
                    }
                    else if (potato_script.roundNumber == 2)
                    {
                        bulletChild[i].transform.Translate(Vector2.left * scrollSpeed2 * Time.deltaTime);
                        bulletAnimator[i].Play("fire_swim");
                        // Round 2 bobs each bullet between round2Bot and round2Top as it scrolls.
                        // The limit is checked before the step, so a bullet can pass a limit by
                        // one frame's step before it turns.
                        if (randomDir[i] == 1)
                        {
                            if (bulletChild[i].transform.position.y < parameters_script.round2Top)
                            {
                                // going up
                                bulletChild[i].transform.Translate(Vector2.up * scrollSpeed2 * Time.deltaTime);
                            }
                            else
                            {
                                // going down
                                randomDir[i] = 0;
                            }
                        }
                        else if (randomDir[i] == 0)
                        {
                            if (bulletChild[i].transform.position.y > parameters_script.round2Bot)
                            {
                                // going down
                                bulletChild[i].transform.Translate(Vector2.down * scrollSpeed2 * Time.deltaTime);
                            }
                            else
                            {
                                // going up
                                randomDir[i] = 1;
                            }
                        }
                    }
                    else if (potato_script.roundNumber == 3)
                    {
                        bulletChild[i].transform.Translate(Vector2.left * scrollSpeed2 * Time.deltaTime);
                        bulletAnimator[i].Play("fire_flap");
                        if (randomDir[i] == 1)
                        {
                            // Round 3 uses each bullet's own limits, so it flaps within 0.5 of its
                            // spawn height.
                            if (bulletChild[i].transform.position.y < maxHeight[i])
                            {
                                // going up
                                bulletChild[i].transform.Translate(Vector2.up * scrollSpeed2 * Time.deltaTime);
                            }
                            else
                            {
                                // going down
                                randomDir[i] = 0;
                            }
                        }
                        else if (randomDir[i] == 0)
                        {
                            if (bulletChild[i].transform.position.y > minHeight[i])
                            {
                                // going down
                                bulletChild[i].transform.Translate(Vector2.down * scrollSpeed2 * Time.deltaTime);
                            }
                            else
                            {
                                // going up
                                randomDir[i] = 1;
                            }
                        }
                    }
                    else if (potato_script.roundNumber == 7)
                    {
                        // round 7
                        bulletChild[i].transform.Translate(Vector2.up * scrollSpeed2 * 1.5f * Time.deltaTime);
                        // Round 7 bullets only rise, at 1.5 times scrollSpeed2, from their start
                        // at y -4.
                        bulletAnimator[i].Play("fire_spin");
                    }
                }
            }
        }
        else
        {
            // While moving is off, every timer is zeroed so no bullet resumes its old flight when
            // moving turns back on, and each bullet shows the idle animation for its round. Other
            // round numbers leave the timers as they are.
            if (potato_script.roundNumber == 1)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    bulletAnimator[i].Play("fire_idle");
                    bulletTimer[i] = 0f;
                }
            }
            else if (potato_script.roundNumber == 2)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    bulletAnimator[i].Play("fire_swim_idle");
                    bulletTimer[i] = 0f;
                }
            }
            else if (potato_script.roundNumber == 3)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    bulletAnimator[i].Play("fire_flap_idle");
                    bulletTimer[i] = 0f;
                }
            }
            else if (potato_script.roundNumber == 7)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    bulletAnimator[i].Play("fire_spin_idle");
                    bulletTimer[i] = 0f;
                }
            }
        }

        // This countdown runs whether or not bullets are moving.
        if (potato_script.speedChangeEnabled)
        {
            speedChangeTimer -= Time.deltaTime;
            if (speedChangeTimer < 0)
            {
                // Each group gets a 0.1-second countdown, so spawning restarts almost at once
                // after the clear.
                bulletSpawnTimer = 0.1f;
                ringFront_script.ringfrontSpawnTimer = 0.1f;
                fallingFire_script.fireSpawnTimer = 0.1f;
                circleSquare_script.spawnTimer = 0.1f;

                for (int i = 0; i < transform.childCount; i++)
                {
                    // Bullets are parked at x 4 with their timers zeroed and the round-robin
                    // restarts at slot 0.
                    bulletChild[i].position = new Vector3(4f, 0, parameters_script.bulletZ);
                    bulletTimer[i] = 0f;
                }
                bulletCounter = 0;

                for (int i = 0; i < ringFront.transform.childCount; i++)
                {
                    ringfrontChild[i].position = new Vector3(bulletResetPos, 0, parameters_script.bulletZ);
                    ringbackChild[i].position = new Vector3(bulletResetPos, 0, parameters_script.bulletZ);
                    // Zeroing the shared move timers stops the rings where they are placed.
                    ringFront_script.ringfrontMoveTimer[i] = 0f;
                }
                ringFront_script.ringfrontCounter = 0;

                for (int i = 0; i < fallingFire.transform.childCount; i++)
                {
                    // Falling fire goes back to its reset height with timers zeroed, and groups
                    // restart at 1.
                    fallingFireChild[i].position = new Vector3(0, fallingFire_script.fallingFireResetPos, parameters_script.bulletZ);
                    fallingFire_script.fireMoveTimer[i] = 0f;
                }
                fallingFire_script.groupNo = 1;

                for (int i = 0; i < circleFire.transform.childCount; i++)
                {
                    circleFireChild[i].position = new Vector3(4f, 0, parameters_script.bulletZ);
                    // Kinematic with zero velocity, so gravity stops acting until
                    // circleSquare_script launches the shape again. Both counters restart at the
                    // first slot.
                    circleRigid[i].isKinematic = true;
                    circleRigid[i].velocity = new Vector3(0, 0, 0);
                }
                for (int i = 0; i < squareFire.transform.childCount; i++)
                {
                    squareFireChild[i].position = new Vector3(4f, 0, parameters_script.bulletZ);
                    squareRigid[i].isKinematic = true;
                    squareRigid[i].velocity = new Vector3(0, 0, 0);
                }
                circleSquare_script.circleCounter = 0;
                circleSquare_script.squareCounter = 0;

                // The visual and sound cue for the speed-up.
                speedChangeAnim.Play("speedup_anim");
                audioSource.PlayOneShot(speedupSound, 1f);

                // The speeds compound. With a speedUpFactor of 0.1, a speed of 2 becomes 2.2 and
                // then 2.42.
                scrollSpeed = scrollSpeed * (1.0f + background_script.speedUpFactor);
                scrollSpeed2 = scrollSpeed2 * (1.0f + background_script.speedUpFactor);
                // The shape interval is recomputed from the base value each time rather than
                // compounded. A base of 1.6 with a factor of 0.1 gives 1.54.
                shapeSpawnTimer = parameters_script.shapeSpawnTimerValue - (background_script.speedUpFactor * 0.6f);
                // Every later speed-up comes 30 seconds after the previous one.
                speedChangeTimer = 30f;
            }
        }
    }
}
