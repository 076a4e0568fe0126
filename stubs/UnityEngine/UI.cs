// Stand-in for the Unity engine's UI and scene manager: only the members the scripts call.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class ScrollRect : MonoBehaviour
    {
        public Vector2 velocity;
        public float verticalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // No scenes ship with the scripts, so loading one only tells which.
        public static void LoadScene(string sceneName) => Debug.Log("Loading scene " + sceneName);
    }
}
