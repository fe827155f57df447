// Plain stand-in for Unity's scene loading.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static System.Action[] scenes; // by build index

    public static void LoadScene(int sceneBuildIndex)
    {
        GameObject.all.RemoveAll(g => !g.kept);
        scenes[sceneBuildIndex]();
    }
}
