/*
 * Scales each child sprite to a size relative to the view at start, then moves every child down at
 * 3 world units per second while potato_script.moveshooterBullets is set. Sizes come from
 * parameters_script's square scale fractions applied to the camera's visible world width and
 * height.
 */
using UnityEngine;

public class fireShooterBullet_script : MonoBehaviour
{
    private Transform[] bulletChild;
    private SpriteRenderer[] bulletRenderer;

    private float worldScreenWidth, worldScreenHeight;

    // Start is called before the first frame update
    void Start()
    {

        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        bulletChild = new Transform[transform.childCount];
        bulletRenderer = new SpriteRenderer[transform.childCount];

        for (int x = 0; x < transform.childCount; x++)
        {
            bulletChild[x] = transform.GetChild(x);
            bulletRenderer[x] = bulletChild[x].GetComponent<SpriteRenderer>();

            float spriteWidth = bulletRenderer[x].sprite.bounds.size.x;
            float spriteHeight = bulletRenderer[x].sprite.bounds.size.y;
            // World size / sprite size * fraction, so each child covers the same share of the view
            // on any screen.
            bulletChild[x].localScale = new Vector3(worldScreenWidth / spriteWidth * parameters_script.squareWidthScale, worldScreenHeight / spriteHeight * parameters_script.squareHeightScale, 1);
        }


    }

    // Update is called once per frame
    void Update()
    {
        if (potato_script.moveshooterBullets)
        {
            for (int x = 0; x < transform.childCount; x++)
            {
                // The speed is a fixed 3 units per second, independent of the scroll speeds other
                // scripts use. Children are never reset here.
                bulletChild[x].transform.Translate(Vector2.down * 3f * Time.deltaTime);
            }
        }
    }
}
