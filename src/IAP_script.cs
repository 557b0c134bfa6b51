/*
 * Lays out an in-app purchase screen sized to the camera's view and turns taps or the Escape key
 * into purchase requests or a return to the title scene. Start measures the visible world area
 * from the orthographic camera, scales each sprite to a fraction of that area, hides the back and
 * restore sprites and places everything at fixed world positions. Update polls input each frame.
 * Escape, or a tap on the back-button tag, loads the title scene. Taps on the purchase or restore
 * tags are forwarded to the IAPManager singleton.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IAP_script : MonoBehaviour
{
    private SpriteRenderer selfRenderer;
    /// <summary>
    /// World-space size of the camera view, computed in Start and used as the reference for every
    /// scale below.
    /// </summary>
    private float worldScreenWidth, worldScreenHeight;

    public GameObject filler1, filler2;
    private SpriteRenderer filler1Renderer, filler2Renderer;
    /// <summary>
    /// Set in the Inspector; Start reads a SpriteRenderer with a sprite from each of these, so each
    /// needs one.
    /// </summary>
    public GameObject bubbleUp, doubleUp, noAds, iapBackButton, restorePurchase;
    private SpriteRenderer bubbleUpRenderer, doubleUpRenderer, noAdsRenderer, backRenderer, restoreRenderer;

    /// <summary>
    /// Fractions of the view width and height that the panel itself covers: full width and 60% of
    /// the height.
    /// </summary>
    private float widthScale = 1.0f;
    private float heightScale = 0.6f;

    // Start is called before the first frame update
    void Start()
    {
        // orthographicSize is half the view height, so doubling it gives the full height, and the
        // width follows from the screen's aspect ratio. Example: size 5 on a 1080x1920 portrait
        // screen gives height 10 and width 10 / 1920 * 1080 = 5.625.
        worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        selfRenderer = GetComponent<SpriteRenderer>();
        filler1Renderer = filler1.transform.GetComponent<SpriteRenderer>();
        filler2Renderer = filler2.transform.GetComponent<SpriteRenderer>();
        backRenderer = iapBackButton.transform.GetComponent<SpriteRenderer>();
        bubbleUpRenderer = bubbleUp.transform.GetComponent<SpriteRenderer>();
        doubleUpRenderer = doubleUp.transform.GetComponent<SpriteRenderer>();
        noAdsRenderer = noAds.transform.GetComponent<SpriteRenderer>();
        restoreRenderer = restorePurchase.transform.GetComponent<SpriteRenderer>();

        //scaling
        float filler1SpriteWidth = filler1Renderer.sprite.bounds.size.x;
        // Sprite bounds are in local units at scale 1, so the world size divided by a sprite's
        // size is the scale that makes that sprite exactly span the view.
        float filler1SpriteHeight = filler1Renderer.sprite.bounds.size.y;
        float filler2SpriteWidth = filler2Renderer.sprite.bounds.size.x;
        float filler2SpriteHeight = filler2Renderer.sprite.bounds.size.y;
        float bubbleUpSpriteWidth = bubbleUpRenderer.sprite.bounds.size.x;
        float bubbleUpSpriteHeight = bubbleUpRenderer.sprite.bounds.size.y;
        float doubleUpSpriteWidth = doubleUpRenderer.sprite.bounds.size.x;
        float doubleUpSpriteHeight = doubleUpRenderer.sprite.bounds.size.y;
        float noAdsSpriteWidth = noAdsRenderer.sprite.bounds.size.x;
        float noAdsSpriteHeight = noAdsRenderer.sprite.bounds.size.y;
        float restoreSpriteWidth = restoreRenderer.sprite.bounds.size.x;
        float restoreSpriteHeight = restoreRenderer.sprite.bounds.size.y;
        float selfSpriteWidth = selfRenderer.sprite.bounds.size.x;
        float selfSpriteHeight = selfRenderer.sprite.bounds.size.y;
        float backSpriteWidth = backRenderer.sprite.bounds.size.x;
        float backSpriteHeight = backRenderer.sprite.bounds.size.y;

        //settings
        transform.localScale = new Vector3(worldScreenWidth / selfSpriteWidth * widthScale, worldScreenHeight / selfSpriteHeight * heightScale, 1);

        // Scale is world size / sprite size * fraction. Example: view width 5.625 and sprite width
        // 2.5 give an x scale of 2.25, which spans the full width. View height 10 over sprite
        // height 1, times 0.2, gives 2, which covers a fifth of the height.
        filler1.transform.localScale = new Vector3(worldScreenWidth / filler1SpriteWidth, worldScreenHeight / filler1SpriteHeight * 0.2f, 1);
        filler2.transform.localScale = new Vector3(worldScreenWidth / filler2SpriteWidth, worldScreenHeight / filler2SpriteHeight * 0.2f, 1);
        bubbleUp.transform.localScale = new Vector3(worldScreenWidth / bubbleUpSpriteWidth * 0.9f, worldScreenHeight / bubbleUpSpriteHeight * 0.16f, 1);
        doubleUp.transform.localScale = new Vector3(worldScreenWidth / doubleUpSpriteWidth * 0.9f, worldScreenHeight / doubleUpSpriteHeight * 0.16f, 1);
        noAds.transform.localScale = new Vector3(worldScreenWidth / noAdsSpriteWidth * 0.9f, worldScreenHeight / noAdsSpriteHeight * 0.16f, 1);
        restorePurchase.transform.localScale  = new Vector3(worldScreenWidth / restoreSpriteWidth * 0.20f, worldScreenHeight / restoreSpriteHeight * 0.15f, 1);
        // Positions here are fixed world units rather than derived from the view size. The restore
        // and back buttons get more negative z values than the other items, which sit at -0.1.
        restorePurchase.transform.position = new Vector3(0, -4.0f, -7.0f);

        iapBackButton.transform.localScale = new Vector3(worldScreenWidth / backSpriteWidth * 0.18f, worldScreenHeight / backSpriteHeight * 0.06f, 1);
        iapBackButton.transform.position = new Vector3(-2, 3.5f, -6.05f);

        //hiding
        backRenderer.enabled = false;
        // Only the renderers are turned off; the GameObjects stay active, so a collider on them
        // can still be hit by the raycast in Update.
        restoreRenderer.enabled = false;

        //positioning
        transform.position = new Vector3(0, 0, 0);
        // All items are centred on x 0: the fillers at y 4 and -4 bracket the three purchase
        // buttons, which are spaced 1.8 units apart at 1.6, -0.2 and -2.0.
        filler1.transform.position = new Vector3(0, 4.0f, -0.1f);
        filler2.transform.position = new Vector3(0, -4.0f, -0.1f);
        bubbleUp.transform.position = new Vector3(0, 1.6f, -0.1f);
        doubleUp.transform.position = new Vector3(0, -0.2f, -0.1f);
        noAds.transform.position = new Vector3(0, -2.0f, -0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        // LoadSceneMode.Single unloads this scene as the title scene loads.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
        }

        if (Input.GetMouseButtonDown(0))
        {
            // Mouse button 0 also reports the first touch on mobile. The screen point is converted
            // to world space before the physics query.
            Vector2 touchPosWorld2D = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // A raycast with direction Vector2.zero only returns a collider that overlaps the
            // start point, so it acts as a point test under the tap.
            RaycastHit2D hitInformation = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touchPosWorld2D), Vector2.zero);
            // A miss returns a hit with a null collider, which is why each branch checks for null.
            // The tag string picks the action, and untagged colliders or other tags do nothing.
            if (hitInformation.collider != null && hitInformation.collider.tag == "buyBubbleUp")
            {
                // Purchases go through IAPManager's static Instance; this script only makes the
                // call and handles no result.
                IAPManager.Instance.BuyBubbleUp();

            } else if (hitInformation.collider != null && hitInformation.collider.tag == "buyDoubleUp")
            {
                IAPManager.Instance.BuyDoubleUp();

            }
            else if (hitInformation.collider != null && hitInformation.collider.tag == "buyNoAds")
            {
                IAPManager.Instance.BuyNoAds();

            }
            else if (hitInformation.collider != null && hitInformation.collider.tag == "iapBackButton")
            {
                SceneManager.LoadScene("Title_Scene", LoadSceneMode.Single);
            }
            else if (hitInformation.collider != null && hitInformation.collider.tag == "restorePurchase")
            {
                IAPManager.Instance.RestorePurchases();
            }
        }
    }
}
