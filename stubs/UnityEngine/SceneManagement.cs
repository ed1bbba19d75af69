// Stand-in for Unity's scene manager (UnityEngine.SceneManagement). A load takes effect at the end of the
// frame: the objects not kept by DontDestroyOnLoad go, and the host's builder for the scene runs. An index
// past the host's list of scene names loads nothing and logs an error, as Unity does.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static string NameOf(int index) => index < Host.SceneNames.Count ? Host.SceneNames[index] : "Scene" + index;

        public static Scene GetActiveScene() => new Scene { name = NameOf(Host.ActiveScene), buildIndex = Host.ActiveScene };

        static bool InBuild(int index)
        {
            if (index >= 0 && index < Host.SceneNames.Count) return true;
            Debug.LogError($"Scene with build index {index} couldn't be loaded because it has not been added to the build settings");
            return false;
        }

        public static void LoadScene(int sceneBuildIndex) { if (InBuild(sceneBuildIndex)) Engine.RequestLoad(sceneBuildIndex); }

        public static void LoadScene(string sceneName)
        {
            int index = Host.SceneNames.IndexOf(sceneName);
            if (index < 0) { Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings"); return; }
            Engine.RequestLoad(index);
        }

        /// <summary>Progress rises over frames to 0.9; the scene is then made active and the operation is done.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (!InBuild(sceneBuildIndex)) return null;
            Engine.asyncLoad = new AsyncOperation { sceneIndex = sceneBuildIndex };
            return Engine.asyncLoad;
        }
    }
}
