// Stand-in for Unity's UI text and scene loading.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Host-registered scene builders, where Unity reads scenes from build settings.
        /// </summary>
        public static Dictionary<string, Func<GameObject[]>> scenes = new();
        public static string activeScene;
        internal static string next;

        public static void LoadScene(string sceneName)
        {
            if (scenes.ContainsKey(sceneName)) next = sceneName;
            else Console.Error.WriteLine($"Scene '{sceneName}' is not in the build");
        }
    }
}
