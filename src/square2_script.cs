/*
 * When a potato-tagged object enters its trigger, this plays the square vanish animation, turns
 * off its box collider and stops its Rigidbody2D.
 */
using UnityEngine;
using UnityEngine.UI;

public class square2_script : MonoBehaviour 
{
    Rigidbody2D selfRigid;
    BoxCollider2D selfCollider;
    Animator selfAnimator;

    void Start()
    {
        selfRigid = transform.GetComponent<Rigidbody2D>();
        selfCollider = transform.GetComponent<BoxCollider2D>();
        selfAnimator = transform.GetComponent<Animator>();
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            selfAnimator.Play("fireSquare_vanish");
            selfCollider.enabled = false;
            // Writes slot 1 of the square timer array shared through circleSquare_script. The
            // square1 to square5 scripts each write their own fixed index, 0 to 4.
            circleSquare_script.squareMoveTimer[1] = 0;
            selfRigid.isKinematic = true;
            selfRigid.velocity = new Vector3(0, 0, 0);
        }
    }
}
