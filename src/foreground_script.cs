/*
 * Scrolls a row of foreground tiles to the left endlessly by recycling them. Start scales each
 * child to a fraction of the view, lines the tiles up side by side from x 0, and sets the static
 * leftIndex and rightIndex to the first and last child. While potato_script.moveBackground is set,
 * Update moves every tile at a speed that depends on the round. When the leftmost tile has moved
 * far enough past the left edge, Update moves it just right of the rightmost tile and advances
 * both indexes around the ring.
 */
using UnityEngine;

public class foreground_script : MonoBehaviour
{
    private Transform[] layers;
    private SpriteRenderer[] layersRenderer;
    public static int leftIndex;
    public static int rightIndex;
    private float worldScreenWidth, worldScreenHeight, screenLeftX;
    private Vector3 worldDimens;

    // Start is called before the first frame update
    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        // Negating the top-right corner's world x gives the left edge, provided the camera is
        // centred on x 0.
        screenLeftX = -worldDimens.x;
        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        layers = new Transform[transform.childCount];
        layersRenderer = new SpriteRenderer[transform.childCount];
        for (int x = 0; x < transform.childCount; x++)
        {
            layers[x] = transform.GetChild(x);
            layersRenderer[x] = layers[x].GetComponent<SpriteRenderer>();

            //scaling
            float spriteWidth = layersRenderer[x].sprite.bounds.size.x;
            float spriteHeight = layersRenderer[x].sprite.bounds.size.y;
            layers[x].localScale = new Vector3(worldScreenWidth / spriteWidth * parameters_script.backgroundWidthScale, worldScreenHeight / spriteHeight * parameters_script.backgroundHeightScale, 1);
        }

        leftIndex = 0;
        // leftIndex and rightIndex track which child is currently leftmost and which is rightmost.
        // Recycling moves both around the ring.
        rightIndex = transform.childCount - 1;


        layers[0].position = new Vector3(0, 0, parameters_script.backgroundZ - 0.2f);
		for (int x = 1; x < transform.childCount; x++)
        {
			// Each tile is one scaled view-width to the right of the previous one, so the tiles
			// join edge to edge.
			layers[x].position = layers[x - 1].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, parameters_script.backgroundZ - 0.2f); ;
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (potato_script.moveBackground == true)
        {

            //scrolling
            if (potato_script.roundNumber == 1)
            {
                for (int x = 0; x < transform.childCount; x++)
                {
                    layers[x].Translate(Vector2.left * bullet_script.scrollSpeed * 0.8f * Time.deltaTime);
                }
            } else if (potato_script.roundNumber == 8)
            {
                for (int x = 0; x < transform.childCount; x++)
                {
                    layers[x].Translate(Vector2.left * parameters_script.bulletStartSpeed2 * parameters_script.foregroundSpeedScale * Time.deltaTime);
                }
            } else
            {
                for (int x = 0; x < transform.childCount; x++)
                {
                    layers[x].Translate(Vector2.left * bullet_script.scrollSpeed2 * 0.8f * Time.deltaTime);
                }
            }

            //checking left layer is out of screen
            if (layers[leftIndex].position.x + worldScreenWidth * parameters_script.backgroundWidthScale * 0.8f <= screenLeftX)
            {

                // Runs once the tile's centre plus 0.8 of its width is at or left of the screen
                // edge. Example: width 5.625 and edge -2.8; a tile at -7.4 gives -7.4 + 4.5 = -2.9
                // ≤ -2.8, so it moves to the right tile's x + 5.625. That tile then becomes the
                // new rightmost.
                layers[leftIndex].position = layers[rightIndex].position + new Vector3(worldScreenWidth * parameters_script.backgroundWidthScale, 0, 0);
                rightIndex = leftIndex;

                // Wraps leftIndex back to 0 after the last child, so the indexes cycle through 0
                // to childCount - 1.
                leftIndex += 1;
                if (leftIndex > transform.childCount - 1)
                {
                    leftIndex = 0;
                }
            }

        }
    }
	
}
