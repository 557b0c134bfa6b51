/*
 * Stretches this object's sprite to the full camera width and 60% of the camera height once at
 * start, then centres it at x and y 0 with z -5. Update does nothing.
 */
using UnityEngine;

public class bgBorder_script : MonoBehaviour
{
    private float worldScreenWidth;
    private float worldScreenHeight;
    private SpriteRenderer bgBorderRenderer;
    private float widthScale = 1f;
    private float heightScale = 0.6f;
    private float zPos = -5f;
    // Start is called before the first frame update
    void Start()
    {
        worldScreenHeight = Camera.main.orthographicSize * 2;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        bgBorderRenderer = transform.GetComponent<SpriteRenderer>();
        float bgBorderSpriteWidth = bgBorderRenderer.sprite.bounds.size.x;
        float bgBorderSpriteHeight = bgBorderRenderer.sprite.bounds.size.y;
        // Each axis divides the visible world size by the sprite size, so a 2-unit-wide sprite in
        // a 10-unit-wide view gets an x scale of 5.
        transform.localScale = new Vector3((worldScreenWidth / bgBorderSpriteWidth) * widthScale, (worldScreenHeight / bgBorderSpriteHeight) * heightScale, 1);
        transform.position = new Vector3(0, 0, zPos);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
