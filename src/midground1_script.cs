/*
 * Scrolls this object's child sprites left as a looping strip while potato_script.moveBackground
 * is true. Once the leftmost tile has mostly left the screen, it moves that tile behind the
 * rightmost one. Start sizes and lines up the tiles and sets both indexes. Update moves the tiles
 * and rotates the indexes.
 */
using UnityEngine;

public class midground1_script : MonoBehaviour
{
 
    private Transform[] layers;
    private SpriteRenderer[] layersRenderer;
    /// <summary>
    /// These are static, so every instance of this class shares them. leftIndex marks the tile
    /// furthest left and rightIndex the tile furthest right.
    /// </summary>
    public static int leftIndex;
    public static int rightIndex;

    private float screenLeftX;

    private float worldScreenWidth, worldScreenHeight;

    public Sprite midground1_1;
    private Vector3 worldDimens;

    // Use this for initialization
    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        // Negating the top-right world corner gives the left screen edge only when the camera sits
        // at x = 0.
        screenLeftX = -worldDimens.x;

        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;

        layers = new Transform[transform.childCount];
        layersRenderer = new SpriteRenderer[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            layers[i] = transform.GetChild(i);
            layersRenderer[i] = layers[i].GetComponent<SpriteRenderer>();

            //set to same size no matter what sprite image 
            float renderWidth = layersRenderer[i].sprite.bounds.size.x;
            float renderHeight = layersRenderer[i].sprite.bounds.size.y;

            layers[i].localScale = new Vector3((worldScreenWidth / renderWidth) * parameters_script.backgroundWidthScale, (worldScreenHeight / renderHeight) * parameters_script.backgroundHeightScale, 1.0f);
        }

        leftIndex = 0;
        rightIndex = transform.childCount - 1;

        layers[0].position = new Vector3(0, 0, (parameters_script.backgroundZ-0.1f));
        for (int i = 1; i < transform.childCount; i++)
        {
            // The z term is added to the previous tile's z, so it builds up: with backgroundZ at
            // 0, the tiles sit at -0.1, -0.2, -0.3 and so on.
            layers[i].position = layers[i - 1].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, (parameters_script.backgroundZ - 0.1f));
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (potato_script.moveBackground == true)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                layers[i].Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.midground1SpeedScale * Time.deltaTime);
            }


            // Example: a view 10 units tall at 16:9 is 17.78 wide, so a tile is 35.56 wide and the
            // left edge is -8.89. The leftmost tile is recycled once its x is at or below -37.33.
            if (layers[leftIndex].position.x + worldScreenWidth * parameters_script.backgroundWidthScale * 0.8f <= screenLeftX)
            {
                layers[leftIndex].position = layers[rightIndex].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, 0);
                rightIndex = leftIndex;
                leftIndex++;
                if (leftIndex > transform.childCount - 1)
                {
                    leftIndex = 0;
                }
            }
        }

    }
}
