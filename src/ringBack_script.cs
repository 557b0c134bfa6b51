/*
 * At startup, places every child of this object just past the right edge of the camera view, at
 * ring height and back-ring depth. It also scales each child's sprite to a fraction of the visible
 * area set by parameters_script.
 */
using UnityEngine;
using UnityEngine.UI;

public class ringBack_script : MonoBehaviour
{
    public static float bulletResetPos;
    Vector3 worldDimens;
    float worldScreenWidth;
    float worldScreenHeight;
    Transform[] ringbackChild;
    SpriteRenderer[] ringbackRenderer;

    void Start()
    {
        worldDimens = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
        // ScreenToWorldPoint of the screen's top-right corner gives the view's right edge in world
        // units; adding 2 starts the rings fully off-screen. For example, an edge at 8.89 gives
        // 10.89.
        bulletResetPos = (worldDimens.x + 2);
        worldScreenHeight = Camera.main.orthographicSize * 2f;
        worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;


        ringbackChild = new Transform[transform.childCount];
        ringbackRenderer = new SpriteRenderer[transform.childCount];

        for (int i = 0; i < transform.childCount; i++)
        {

            ringbackChild[i] = transform.GetChild(i);
            ringbackChild[i].position = new Vector3(bulletResetPos, parameters_script.groundY + parameters_script.ringYOffset,parameters_script.ringBackZ);
            ringbackRenderer[i] = ringbackChild[i].GetComponent<SpriteRenderer>();

            float circleSizeX = ringbackRenderer[i].sprite.bounds.size.x;
            float circleSizeY = ringbackRenderer[i].sprite.bounds.size.y;
            // The x scale is view width over sprite width times ringWidthScale, so the sprite
            // covers that fraction of the view width; the y scale works the same way for height.
            ringbackChild[i].localScale = new Vector3(worldScreenWidth / circleSizeX * parameters_script.ringWidthScale, worldScreenHeight / circleSizeY * parameters_script.ringHeightScale, 1);

        }
    }

    void Update()
    {
      
    }
}
