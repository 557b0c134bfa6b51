// Stands in for the Unity engine's scene manager: a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Engine.RequestScene(sceneName);
        }
    }
}
