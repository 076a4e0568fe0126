using UnityEngine;

// Keeps the first instance alive across scenes; a copy made when a scene loads again destroys its
// own object.
public class PersistentSingleton<T> : MonoBehaviour where T : MonoBehaviour {

    public static T Instance { get; private set; }

    protected virtual void Awake () {
        if (Instance == null)
        {
            Instance = this as T;
            DontDestroyOnLoad(gameObject);
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }
}
