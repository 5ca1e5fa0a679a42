// A small working replacement for the scene-fade package: Fade puts a fader in the scene that fades to
// a colour frame by frame, then loads the scene.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    public static void Fade(string scene, Color col, float multiplier)
    {
        var fader = new GameObject("Fader").AddComponent<Fader>();
        fader.scene = scene;
        fader.color = col;
        fader.color.a = 0f;
        fader.multiplier = multiplier;
    }
}

public class Fader : MonoBehaviour
{
    public string scene;
    public Color color;
    public float multiplier;

    void Update()
    {
        if (color.a >= 1f)
        {
            return;
        }
        color.a += multiplier * Time.deltaTime;
        if (color.a >= 1f)
        {
            SceneManager.LoadScene(scene);
        }
    }
}
