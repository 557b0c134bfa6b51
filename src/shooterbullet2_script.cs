/*
 * When a potato-tagged object enters its trigger, this drops itself to y = -4 and keeps its x and
 * z unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class shooterbullet2_script : MonoBehaviour 
{
    void Start()
    {

    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "potato")
        {
            transform.position = new Vector3(transform.position.x, -4, transform.position.z);
        }
            
    }
}
