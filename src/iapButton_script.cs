/*
 * Scales its own sprite to a quarter of the view width and 14% of the view height, then places it
 * once near the bottom of the screen at start.
 */
using UnityEngine;

public class iapButton_script : MonoBehaviour
{
    private SpriteRenderer selfRenderer;
    private float worldScreenWidth, worldScreenHeight;
    private Vector3 worldDimens;

    // Start is called before the first frame update
    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        selfRenderer = GetComponent<SpriteRenderer>();

        //scaling
        float selfSpriteWidth = selfRenderer.sprite.bounds.size.x;
        float selfSpriteHeight = selfRenderer.sprite.bounds.size.y;
        // The next line puts the button a quarter of the way across from the left edge. Example:
        // right edge 2.8 gives -2.8 + 2 * 2.8 / 4 = -1.4, at y -3.75 and z -1.
        transform.localScale = new Vector3(worldScreenWidth / selfSpriteWidth * 0.25f, worldScreenHeight / selfSpriteHeight * 0.14f, 1);

        //positioning
        transform.position = new Vector3(-worldDimens.x + 0 + 2 * worldDimens.x / 4, -3.75f, -1);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
