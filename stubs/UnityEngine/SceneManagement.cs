// A stand-in for Unity's scene manager, not Unity.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
    public int buildIndex;
}

public static class SceneManager
{
    internal static int active, next = -1;

    public static Scene GetActiveScene() => new Scene { name = Host.buildOrder[active].name, buildIndex = active };
    public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;
    /// <summary>
    /// Unknown names load nothing here; Unity logs an error.
    /// </summary>
    public static void LoadScene(string sceneName) => LoadScene(Host.buildOrder.FindIndex(s => s.name == sceneName));
}
