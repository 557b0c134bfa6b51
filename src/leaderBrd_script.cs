/*
 * Scales this sprite once at startup to a fixed share of the visible screen and fixes it near the
 * bottom of the view; Update does nothing.
 */
using UnityEngine;

public class leaderBrd_script : MonoBehaviour
{
    private SpriteRenderer selfRenderer;
    private float worldScreenWidth, worldScreenHeight;
    private void Start()
    {
        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;

        selfRenderer = GetComponent<SpriteRenderer>();
        float renderWidth = selfRenderer.sprite.bounds.size.x;
        float renderHeight = selfRenderer.sprite.bounds.size.y;

        // Screen size divided by sprite size gives a scale that fills the view; the factors then
        // leave the sprite 25% of the screen wide and 14% tall.
        transform.localScale = new Vector3((worldScreenWidth / renderWidth) * 0.25f, (worldScreenHeight / renderHeight) * 0.14f, 1.0f);

        transform.position = new Vector3(0, -3.75f, -1.0f);

    }

    private void Update()
    {
        
    }
}
