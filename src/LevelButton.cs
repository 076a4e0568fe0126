using UnityEngine;

// Pulses the button's scale once startFlash is called, so the newest open level catches the eye.
public class LevelButton : MonoBehaviour {

    bool flashing;

    public void startFlash () {
        flashing = true;
    }

    void Update () {
        if (flashing)
        {
            float scale = 1f + Mathf.PingPong(Time.time, 0.2f);
            transform.localScale = new Vector3(scale, scale, 1f);
        }
    }
}
