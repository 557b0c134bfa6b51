/*
 * Launches fire circles (this object's children) and fire squares (fireSquare's children) from x
 * -2.5 or 2.5 at y -1, on arcs that come back to y -1 at x 0, while potato_script.moveCircleSquare
 * is set. Start caches each shape's components, scales its sprite to a fraction of the screen,
 * parks it as kinematic with its collider off, and derives the launch velocities from gravity.
 * FixedUpdate counts down spawnTimer, reuses the next circle or square slot in round-robin order,
 * and reloads the countdown from bullet_script.shapeSpawnTimer. bullet_script also writes
 * spawnTimer and both counters when it clears the field on a speed-up.
 */
using UnityEngine;

public class circleSquare_script : MonoBehaviour
{
    public GameObject fireSquare;
    public GameObject potato;

    /// <summary>
    /// Countdown to the next launch. It starts at 1.6, and bullet_script sets it to 0.1 after a
    /// speed-up.
    /// </summary>
    public static float spawnTimer;

    // circle
    public static float[] circleMoveTimer;
    Transform[] circleChild;
    SpriteRenderer[] circleRenderer;
    CircleCollider2D[] circleCollider;
    Rigidbody2D[] circleRigid;
    Animator[] circleAnimator;
    /// <summary>
    /// Next circle slot to reuse. It is static so bullet_script can reset it to 0.
    /// </summary>
    public static int circleCounter;

    // square
    public static float[] squareMoveTimer;
    Transform[] squareChild;
    SpriteRenderer[] squareRenderer;
    BoxCollider2D[] squareCollider;
    Rigidbody2D[] squareRigid;
    Animator[] squareAnimator;
    /// <summary>
    /// Next square slot to reuse, reset by bullet_script in the same way.
    /// </summary>
    public static int squareCounter;

    float worldScreenWidth;
    float worldScreenHeight;
    /// <summary>
    /// Launch velocities and flight time, fixed once in Start from the gravity at that moment.
    /// </summary>
    private float upVelocity;
    private float xVelocity;
    private float timeToPotato;

    void Start()
    {
        worldScreenHeight = Camera.main.orthographicSize * 2;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        spawnTimer = 1.6f;

        circleCounter = 0;
        squareCounter = 0;

        // Upward launch speed that peaks 2 units above the spawn point, from v² = 2gh with h = 2.
        // With a gravity magnitude of 9.81, this is about 6.26.
        upVelocity = Mathf.Sqrt(2 * Physics2D.gravity.magnitude * 2f);
        // Time to rise and fall back to the launch height, which is twice the rise time v/g. With
        // 9.81, this is about 1.28 seconds.
        timeToPotato = upVelocity / Physics2D.gravity.magnitude * 2;
        // Horizontal speed that covers 2.5 units in that time, about 1.96 with 9.81. A shape
        // launched from x ±2.5 therefore passes x 0 just as it returns to y -1.
        xVelocity = 2.5f / timeToPotato;

        circleChild = new Transform[transform.childCount];
        circleMoveTimer = new float[transform.childCount];
        circleRenderer = new SpriteRenderer[transform.childCount];
        circleRigid = new Rigidbody2D[transform.childCount];
        circleCollider = new CircleCollider2D[transform.childCount];
        circleAnimator = new Animator[transform.childCount];
        squareChild = new Transform[fireSquare.transform.childCount];
        squareMoveTimer = new float[fireSquare.transform.childCount];
        squareRenderer = new SpriteRenderer[fireSquare.transform.childCount];
        squareRigid = new Rigidbody2D[fireSquare.transform.childCount];
        squareCollider = new BoxCollider2D[fireSquare.transform.childCount];
        squareAnimator = new Animator[fireSquare.transform.childCount];

        // Circles start kinematic with their colliders off and are parked at y 4, so they neither
        // fall nor collide until launched.
        for (int i = 0; i < transform.childCount; i++)
        {
            circleChild[i] = transform.GetChild(i);
            circleRenderer[i] = circleChild[i].GetComponent<SpriteRenderer>();
            circleRigid[i] = circleChild[i].GetComponent<Rigidbody2D>();
            circleRigid[i].isKinematic = true;
            circleCollider[i] = circleChild[i].GetComponent<CircleCollider2D>();
            circleCollider[i].enabled = false;
            circleAnimator[i] = circleChild[i].GetComponent<Animator>();

            float circleSpriteWidth = circleRenderer[i].sprite.bounds.size.x;
            float circleSpriteHeight = circleRenderer[i].sprite.bounds.size.y;

            // Screen-filling scale times a fraction from parameters_script. A 1-unit sprite in a
            // 10-unit view with a width scale of 0.1 gets an x scale of 1.
            circleChild[i].localScale = new Vector3((worldScreenWidth / circleSpriteWidth) * parameters_script.circleWidthScale, (worldScreenHeight / circleSpriteHeight) * parameters_script.circleHeightScale, 1);

            circleChild[i].position = new Vector3(0, 4f, parameters_script.bulletZ);
            circleMoveTimer[i] = 0f;
        }
        // Squares are prepared the same way but parked at y -4.
        for (int i = 0; i < fireSquare.transform.childCount; i++)
        {
            squareChild[i] = fireSquare.transform.GetChild(i);
            squareRenderer[i] = squareChild[i].GetComponent<SpriteRenderer>();
            squareRigid[i] = squareChild[i].GetComponent<Rigidbody2D>();
            squareRigid[i].isKinematic = true;
            squareCollider[i] = squareChild[i].GetComponent<BoxCollider2D>();
            squareCollider[i].enabled = false;
            squareAnimator[i] = squareChild[i].GetComponent<Animator>();

            float squareSpriteWidth = squareRenderer[i].sprite.bounds.size.x;
            float squareSpriteHeight = squareRenderer[i].sprite.bounds.size.y;

            squareChild[i].localScale = new Vector3((worldScreenWidth / squareSpriteWidth) * parameters_script.squareWidthScale, (worldScreenHeight / squareSpriteHeight) * parameters_script.squareHeightScale, 1);

            squareChild[i].position = new Vector3(0, -4f, parameters_script.bulletZ);
            squareMoveTimer[i] = 0f;
        }
    }

    void FixedUpdate()
    {
        if (potato_script.moveCircleSquare)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so this countdown runs in
            // physics time.
            spawnTimer -= Time.deltaTime;
            if (spawnTimer < 0)
            {
                int random1 = Random.Range(0, 2);
                // random1 0 gives x -2.5 and 1 gives x 2.5. No launch starts at x 0, so one of the
                // two velocity branches below always applies and points the shape toward the
                // middle.
                float positionX = random1 * 5f - 2.5f;
                int random2 = Random.Range(0, 2);
                // A circle or a square with equal chance, each with its own round-robin counter.
                if (random2 == 0)
                {
                    // spawn circle
                    circleChild[circleCounter].position = new Vector3(positionX, -1f, parameters_script.bulletZ);
                    circleCollider[circleCounter].enabled = true;
                    circleAnimator[circleCounter].Play("fire_circle");
                    // Turning kinematic off hands the shape to physics, and gravityScale 1 matches
                    // the gravity that the launch speeds were computed from.
                    circleRigid[circleCounter].isKinematic = false;
                    circleRigid[circleCounter].gravityScale = 1f;
                    if (positionX < 0.0f)
                    {
                        circleRigid[circleCounter].velocity = new Vector3(xVelocity, upVelocity, 0);
                    }
                    else if (positionX > 0.0f)
                    {
                        circleRigid[circleCounter].velocity = new Vector3(-xVelocity, upVelocity, 0);
                    }
                    circleCounter++;
                    // Wraps after the last circle, so with three circles the fourth launch takes
                    // over the first circle wherever it is.
                    if (circleCounter >= transform.childCount) { circleCounter = 0; }
                }
                else if (random2 == 1)
                {
                    // spawn square
                    squareChild[squareCounter].position = new Vector3(positionX, -1f, parameters_script.bulletZ);
                    squareCollider[squareCounter].enabled = true;
                    squareAnimator[squareCounter].Play("fire_square");
                    squareRigid[squareCounter].isKinematic = false;
                    squareRigid[squareCounter].gravityScale = 1f;
                    if (positionX < 0.0f)
                    {
                        squareRigid[squareCounter].velocity = new Vector3(xVelocity, upVelocity, 0);
                    }
                    else if (positionX > 0.0f)
                    {
                        squareRigid[squareCounter].velocity = new Vector3(-xVelocity, upVelocity, 0);
                    }
                    squareCounter++;
                    // Wraps against the square count, which can differ from the circle count.
                    if (squareCounter >= fireSquare.transform.childCount) { squareCounter = 0; }
                }
                // Reloading from bullet_script means a speed-up also shortens the gap between
                // shapes.
                spawnTimer = bullet_script.shapeSpawnTimer;
            }

            // Caps the downward speed at upVelocity, the speed a shape has when it gets back to
            // its launch height. Shapes that keep falling below y -1 stop accelerating, and any
            // shape falling slower is left unchanged.
            for (int i = 0; i < transform.childCount; i++)
            {
                if (circleRigid[i].velocity.y < -upVelocity)
                {
                    circleRigid[i].velocity = new Vector3(circleRigid[i].velocity.x, -upVelocity, 0);
                }
            }
            for (int i = 0; i < fireSquare.transform.childCount; i++)
            {
                if (squareRigid[i].velocity.y < -upVelocity)
                {
                    squareRigid[i].velocity = new Vector3(squareRigid[i].velocity.x, -upVelocity, 0);
                }
            }
        }
    }

}
