using UnityEngine;

public class bullet1_script : MonoBehaviour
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
        // On touching the player, this slot's timer is zeroed so it stops, and it is moved back
        // off-screen at its current height.
        if (collision.gameObject.tag == "potato")
        {
            // Slot index 0 must match this object's position as the first child of the hazard
            // parent.
            bullet_script.bulletTimer[0] = 0f;
            transform.position = new Vector3(bullet_script.bulletResetPos, transform.position.y, transform.position.z);
        }
    }
}
