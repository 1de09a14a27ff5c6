// Stand-in for Unity's Resources: loads what the folder Resources/ beside the program holds.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"));
            return (T)(Object)new TextAsset { name = path, text = text };
        }
    }
}
