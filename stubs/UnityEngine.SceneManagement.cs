// Stands in for Unity's scene manager.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    public static string active, loading;
    public static List<GameObject> objects = [];
    public static Scene GetActiveScene() => new(active);
    /// <summary>
    /// Only records the name, unlike Unity, which loads the scene.
    /// </summary>
    public static void LoadScene(string sceneName) => loading = sceneName;
}
