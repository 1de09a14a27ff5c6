// Stand-in for Unity's Resources: loads from the folder Resources/ beside the program. Text files
// are TextAssets, views (Resources/UI) are prefabs, and art is a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (typeof(T) == typeof(TextAsset))
            {
                asset = new TextAsset { text = read(path) };
            }
            else if (typeof(T) == typeof(GameObject))
            {
                GameObject prefab = new GameObject(path);
                GameObject.scene.Remove(prefab);
                prefab.view = read(path);
                asset = prefab;
            }
            else
            {
                asset = (Object)Activator.CreateInstance(typeof(T));
            }
            asset.name = path;
            return (T)asset;
        }

        static string read(string path)
        {
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"));
        }
    }
}
