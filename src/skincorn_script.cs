/*
 * Scales the sprite at start to a fixed share of the camera's view, 14% wide and 8% tall, and
 * centres it horizontally at y -7, z -8.
 */
using UnityEngine;

public class skincorn_script : MonoBehaviour {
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
        // Scale is the screen extent divided by the sprite's unscaled bounds, so the result is the
        // same whatever size the sprite asset has.
        transform.localScale = new Vector3((worldScreenWidth / width)*0.14f, (worldScreenHeight / height)*0.08f, 1);
        transform.position = new Vector3(0, -7, -8);
    }
    // Update is called once per frame
    void Update() {

    }
}
