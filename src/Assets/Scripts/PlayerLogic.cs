/*
 * Holds a player's health and shows it on a UI text every frame. Once Damage brings health to
 * zero, it spawns the explosion at the player's position and destroys the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerLogic : MonoBehaviour
{
    public string player_name = "Player";
    public float max_health = 100f;
    public float health = 100f;
    public int player_id = 1;
    public GameObject explosion;
    public Text player_text;

    void Awake()
    {
        // Awake replaces any health value set in the inspector with max_health.
        health = max_health;
    }

    // Update is called once per frame
    void Update()
    {
        player_text.text = "P" + player_id + ": " + health;
        if (health <= 0) {
            GameObject explosion_clone = Instantiate(explosion);
            explosion_clone.GetComponent<Transform>().position = transform.position;
            Destroy(gameObject);
        }
    }

    public void Damage(float damage) {
        health = health - damage;
        // Health is clamped at zero, so 5 health minus 10 damage shows 0, not -5.
        if (health < 0f) {
            health = 0f;
        }
    }
}
