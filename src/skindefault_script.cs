/*
 * Scales this sprite at start relative to the camera view and places it in the left outer column
 * at y -6.
 */
using UnityEngine;

public class skindefault_script : MonoBehaviour {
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
        // The sprite's bounds on this object's SpriteRenderer set the divisor for the scale below.
        selfRenderer = GetComponent<SpriteRenderer>();
        float width = selfRenderer.sprite.bounds.size.x;
        float height = selfRenderer.sprite.bounds.size.y;
        transform.localScale = new Vector3((worldScreenWidth / width)*0.14f, (worldScreenHeight / height)*0.08f, 1);
        // -w + 2w/6 is -2w/3; with the right edge at x 9, the sprite sits at x -6.
        transform.position = new Vector3(-worldDimens.x + 2 * worldDimens.x / 6, -6, -8);
    }

    // Update is called once per frame
    void Update() {

    }
}
