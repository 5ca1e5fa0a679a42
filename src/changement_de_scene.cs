/*
 * GoFade passes scene, loadToColor and 5.0 to Initiate.Fade.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class changement_de_scene : MonoBehaviour
{
    public string scene = "Scene2";
    public Color loadToColor = Color.green;

    public void GoFade()
    {
        Initiate.Fade(scene, loadToColor, 5.0f);
    }
}
