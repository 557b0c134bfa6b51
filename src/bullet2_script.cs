using UnityEngine;

public class bullet2_script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "potato")
        {
            // Slot index 1 must match this object's position as the second child of the hazard
            // parent; zeroing stops it after the hit.
            bullet_script.bulletTimer[1] = 0f;
            transform.position = new Vector3(bullet_script.bulletResetPos, transform.position.y, transform.position.z);
        }
    }
}
