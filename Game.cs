// Does Unity's part: the menu, the battle built in code, a 0.1 s frame per argument.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

new menu().PlayGame();
// Continues only if SceneManager.loaded is 1, as LoadScene(1) sets it.
if (SceneManager.loaded != 1) return;

var bulletPrefab = new GameObject("bullet", new Rigidbody(), new bullet { hit = new GameObject("hit") });
bulletPrefab.transform.children.Add(new GameObject("trail").transform);
Tank(1, -5, new PlayerController { forward = "w", backward = "s", right = "d", left = "a", shoot = "space", bullet = bulletPrefab });
Tank(2, 5);

foreach (var keys in args) {
    Input.held = keys.Split(' ');
    // One frame per argument: its space-separated key names count as held and time advances 0.1 s,
    // reaching about 0.3 on the third.
    Time.time += Time.deltaTime = 0.1f;
    // Loops over a copy, so objects spawned or destroyed during Update don't break the
    // enumeration.
    foreach (var obj in GameObject.scene.ToList()) {
        obj.Send("Update");
        foreach (var c in obj.components.Where(c => c.time <= Time.time)) {
            // Reset before sending, so an Invoke fires once unless the method schedules itself
            // again.
            c.time = float.MaxValue;
            obj.Send(c.method);
        }
    }
    System.Console.WriteLine(string.Join("  ", GameObject.scene.Select(o =>
        $"{o.name} {o.transform.position} {o.GetComponent<PlayerLogic>()?.player_text.text}".TrimEnd())));
}

void Tank(int id, float z, params MonoBehaviour[] controls) => MonoBehaviour.Instantiate(new GameObject("player",
    [new PlayerLogic { player_id = id, explosion = new GameObject("explosion"), player_text = new Text() }, .. controls]), new(0, 0, z));
