/*
 * Sizes and places this sprite once at startup, relative to the visible area of the orthographic
 * main camera; Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class potatoSack_script : MonoBehaviour 
{
    SpriteRenderer sackRenderer;
    Vector3 worldDimens;
    float worldScreenWidth;
    float worldScreenHeight;

    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        worldScreenHeight = Camera.main.orthographicSize * 2f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;

        sackRenderer = GetComponent<SpriteRenderer>();
        float sackSizeX = sackRenderer.sprite.bounds.size.x;
        float sackSizeY = sackRenderer.sprite.bounds.size.y;

        // The scale makes the sprite span 10% of the view width and 7% of its height. For example,
        // a 17.78-unit-wide view and a 2-unit-wide sprite give an x scale of 17.78 / 2 * 0.1 =
        // 0.889.
        transform.localScale = new Vector3(worldScreenWidth / sackSizeX * 0.1f, worldScreenHeight / sackSizeY * 0.07f, 1);
        transform.position = new Vector3(2f, 2.2f, -5.9f);
    }

    void Update()
    {
        
    }
}
