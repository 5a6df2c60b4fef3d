// Stands in for Unity's UI and scene manager.
namespace UnityEngine.UI { public class Text : MonoBehaviour { public string text; } }
namespace UnityEngine.SceneManagement { public static class SceneManager { public static int loaded; public static void LoadScene(int sceneBuildIndex) => loaded = sceneBuildIndex; } }
