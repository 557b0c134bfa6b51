/*
 * Sizes the sprite at start to a fixed share of the camera view and places it left of centre at y
 * -6, z -8.
 */
using UnityEngine;

public class skinwhite_script : MonoBehaviour {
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
        // -w + 2w/3 reduces to -w/3, where w is the right edge's world x; a right edge at x 9 puts
        // the sprite at x -3.
        transform.position = new Vector3(-worldDimens.x+ 2*worldDimens.x/3, -6, -8);
    }

    // Update is called once per frame
    void Update() {

    }
}
