// A plain stand-in for the Unity engine's scene manager: a scene switch over the registry of live
// objects. The host builds each scene's objects when sceneLoaded is raised.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene { name = sceneName };
            Time.timeSinceLevelLoad = 0;
            foreach (GameObject gameObject in GameObject.live.Except(GameObject.kept).ToArray())
            {
                Object.Destroy(gameObject);
            }
            sceneLoaded?.Invoke(activeScene);
        }
    }
}
