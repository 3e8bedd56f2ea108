// Stand-in for the Unity engine's scene manager, written for this project (not the engine's code):
// a scene is the list of its objects, which the host builds when sceneLoaded is raised.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        internal static IEnumerable<T> ActiveComponents<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject obj in objects.ToArray()) obj.DestroyNow();
            active.name = sceneName;
            Time.levelStartFrame = Time.frameCount;
            sceneLoaded?.Invoke(active);
        }
    }
}
