/*
 * When a potato-tagged object enters its trigger, this zeroes slot 1 of
 * ringFront_script.ringfrontMoveTimer, so that class's Update stops moving the pair. It then
 * returns this ring and selfFrontRing to x bulletResetPos.
 */
using UnityEngine;
using UnityEngine.UI;

public class ringBack2_script : MonoBehaviour
{
    public GameObject selfFrontRing;


    void Start()
    {
        
    }

    void Update()
    {
 
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            ringFront_script.ringfrontMoveTimer[1] = 0;
            transform.position = new Vector3(ringFront_script.bulletResetPos, transform.position.y, transform.position.z);
            selfFrontRing.transform.position = new Vector3(ringFront_script.bulletResetPos, selfFrontRing.transform.position.y, selfFrontRing.transform.position.z);
        }
    }
}
