/*
 * Switches its Animator to the mine_angry state when a collider tagged fist enters its trigger;
 * Start must run first so the Animator is fetched.
 */
using UnityEngine;

public class mine_script : MonoBehaviour
{
    private SpriteRenderer selfRenderer;
    private BoxCollider2D selfCollider;
    private Animator selfAnimator;
    void Start()
    {
        selfAnimator = transform.GetComponent<Animator>();
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "fist")
        {
            selfAnimator.Play("mine_angry");
        }
    }
}
