// Stand-in for the Unity engine: remembers the scene asked for; the host program loads it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static string activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene(activeScene);
        }
    }

    public struct Scene
    {
        public string name { get; }

        internal Scene(string name)
        {
            this.name = name;
        }
    }
}
