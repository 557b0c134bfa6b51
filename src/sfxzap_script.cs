/*
 * Scales this object's sprite once at start to 14% of the camera's visible width and 8% of its
 * height, then pins it at the horizontal centre, y -9, z -8.
 */
using UnityEngine;

public class sfxzap_script : MonoBehaviour {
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
        // Visible height is twice orthographicSize, and width follows the aspect ratio: size 5 at
        // 1920x1080 gives 10 tall by 17.78 wide.
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        selfRenderer = GetComponent<SpriteRenderer>();
        float width = selfRenderer.sprite.bounds.size.x;
       
        float height = selfRenderer.sprite.bounds.size.y;
        transform.localScale = new Vector3((worldScreenWidth / width)*0.14f, (worldScreenHeight / height)*0.08f, 1);
        transform.position = new Vector3(0, -9, -8);

    }

    // Update is called once per frame
    void Update() {

    }
}
