using UnityEngine;

/// <summary>
/// A collectible that disappears on contact with the potato.
/// </summary>
public class goodies4_script : MonoBehaviour
{
    private SpriteRenderer goodiesRenderer;
    private CircleCollider2D goodiesCollider;

    // Start is called before the first frame update
    void Start()
    {
        goodiesRenderer = GetComponent<SpriteRenderer>();
        goodiesCollider = GetComponent<CircleCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Turning off both the renderer and the collider hides the item and stops it from
            // triggering again, without destroying it.
            goodiesRenderer.enabled = false;
            goodiesCollider.enabled = false;
        }
    }
}
