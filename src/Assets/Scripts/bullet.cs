/*
 * On any collision, damages an object named exactly "player" and spawns a hit effect there. It
 * then detaches its first child so the child outlives the destroyed bullet.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
    public float damage = 10f;
    public GameObject hit;
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "player") {
            collision.gameObject.GetComponent<PlayerLogic>().Damage(damage);
            GameObject spark = Instantiate(hit);
            spark.GetComponent<Transform>().position = transform.position;
        }

        GameObject particle = transform.GetChild(0).gameObject;
        particle.transform.parent = null;
        // After unparenting, the child keeps its world scale, so its scale is reset to 1.
        particle.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
        Destroy(gameObject);
    }
}
