// Stand-in for Unity's scene manager: LoadScene takes effect at the end of the frame, when the
// host destroys what is not DontDestroyOnLoad and makes the scene active. Scene content itself is
// not loaded: the host or a test builds it.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.LoadScene(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Host.activeScene };
        }
    }
}
