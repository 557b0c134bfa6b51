/*
 * Scales the sprite at start to 14% of view width and 8% of view height and centres it
 * horizontally at y -6.
 */
using UnityEngine;

public class skinpidg_script : MonoBehaviour {
    private SpriteRenderer selfRenderer;
    private Vector3 worldDimens;
    private float worldScreenWidth;
    private float worldScreenHeight;
    
    void Start() {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(
        Screen.width,
        Screen.height,
        0
        ));
        worldScreenHeight = Camera.main.orthographicSize * 2f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        selfRenderer = GetComponent<SpriteRenderer>();
        float width = selfRenderer.sprite.bounds.size.x;
        float height = selfRenderer.sprite.bounds.size.y;
        // Width and height are scaled separately, so the sprite's drawn aspect ratio follows the
        // screen's rather than the asset's.
        transform.localScale = new Vector3((worldScreenWidth / width)*0.14f, (worldScreenHeight / height)*0.08f, 1);
        transform.position = new Vector3(0, -6, -8);
    }

    // Update is called once per frame
    void Update() {

    }
}
