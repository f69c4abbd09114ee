// A stand-in for Unity's scenes, which the program sets.
using System;

namespace UnityEngine.SceneManagement;

public record struct Scene(int buildIndex, string name);

public static class SceneManager
{
    public static string[] scenes;
    public static Action<string> build;
    static int active;

    public static Scene GetActiveScene() => new(active, scenes[active]);

    public static void LoadScene(string name) => LoadScene(Array.IndexOf(scenes, name));

    /// <summary>
    /// This stub loads at once, clearing all objects and Invokes, while Unity finishes loading next
    /// frame.
    /// </summary>
    public static void LoadScene(int index)
    {
        if (index < 0 || index >= scenes.Length)
        {
            Debug.Log("Scene " + index + " is not in the build");
            return;
        }
        Object.live.Clear();
        Engine.invokes.Clear();
        active = index;
        build(scenes[index]);
    }
}
