/*
 * Reads the key names set on each instance every frame to move the object along its facing
 * direction, turn it about the vertical axis and spawn bullet copies. Firing clears canShoot and
 * schedules Reset_Shot after delay seconds, so at most one shot fires per delay interval.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{

    public string forward;
    public string backward;
    public string right;
    public string left;
    public string shoot;
    public float speed = 5f;
    public float rotate_speed = 15f;
    public GameObject bullet;
    public float delay = 0.4f;
    bool canShoot = true;

    // Update is called once per frame
    void Update()
    {
        // If both keys are held, forward wins and backward is ignored.
        if (Input.GetKey(forward)) {
            transform.position += transform.forward * speed * Time.deltaTime;
        }
        else if (Input.GetKey(backward)) {
            transform.position += transform.forward * speed * -1f * Time.deltaTime;
        }
        
        if (Input.GetKey(right)) {
            // The factor of 10 means a rotate_speed of 15 turns 150 degrees per second.
            transform.Rotate(0, rotate_speed * Time.deltaTime * 10, 0);
        } 
        else if (Input.GetKey(left)) {
            transform.Rotate(0, rotate_speed * Time.deltaTime * -10, 0);
        }

        if (Input.GetKey(shoot) && canShoot) {
            // The spawn point is 2 units ahead and 1 unit up, so the bullet starts clear of the
            // player.
            GameObject bullet_clone = Instantiate(bullet, 
                transform.position + transform.forward * 2 + Vector3.up, transform.rotation);
            bullet_clone.GetComponent<Rigidbody>().AddForce(transform.forward * 10, ForceMode.Impulse);
            canShoot = false;
            // Invoke finds Reset_Shot by its name string, so renaming that method stops shooting
            // from being re-enabled.
            Invoke("Reset_Shot", delay);
        }
        
    }

    void Reset_Shot() {
        canShoot = true;
    }
}
