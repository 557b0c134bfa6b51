/*
 * Scales the sprite at start to a set share of the camera view and puts it right of centre at y
 * -7, z -8.
 */
using UnityEngine;

public class skinfish_script : MonoBehaviour {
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
        transform.localScale = new Vector3((worldScreenWidth / width)*0.14f, (worldScreenHeight / height)*0.08f, 1);
        // w - 2w/3 is w/3, where w is the right edge's world x; with the right edge at x 9, the
        // sprite sits at x 3.
        transform.position = new Vector3(worldDimens.x - 2 * worldDimens.x / 3, -7, -8);
    }

    // Update is called once per frame
    void Update() {

    }
}
