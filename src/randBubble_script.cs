/*
 * When a potato-tagged object enters its trigger, this clears potato_script.moveRandBubble and
 * moves itself to x 7, y 0, at depth parameters_script.potatoZ.
 */
using UnityEngine;
using UnityEngine.UI;

public class randBubble_script : MonoBehaviour 
{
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
            potato_script.moveRandBubble = false;
            transform.position = new Vector3(7, 0, parameters_script.potatoZ);
        }
    }
}
