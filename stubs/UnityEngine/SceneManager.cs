// Stand-in for the game engine (UnityEngine.SceneManagement): SceneManager.LoadScene rebuilds the startup scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Destroys every scene root except DontDestroyOnLoad ones, then runs the host's scene builder again.
        public static void LoadScene(string sceneName)
        {
            Engine.RequestSceneLoad();
        }
    }
}
