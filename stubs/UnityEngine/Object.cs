// Stand-in for Unity's UnityEngine.Object: the base of what the engine keeps, with the calls that
// make, find and destroy the objects of the scene. A prefab is instantiated by building its view.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject gameObject = build((original as GameObject).view);
            foreach (GameObject child in gameObject.hierarchy())
            {
                child.SendMessage("OnEnable");
            }
            return gameObject as T;
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            gameObject.transform.parent = null;
            foreach (GameObject child in gameObject.hierarchy())
            {
                GameObject.scene.Remove(child);
            }
        }

        /// <summary>
        /// The active objects of the scene of that type, or their components of that type.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in GameObject.scene.Where(gameObject => gameObject.activeInHierarchy))
            {
                if (gameObject is T)
                {
                    found.Add(gameObject as T);
                }
                found.AddRange(gameObject.components.OfType<T>());
            }
            return found.ToArray();
        }

        // A view: one line a GameObject, "name: Component Component field=target", two spaces of
        // indent a level for children.
        static GameObject build(string view)
        {
            List<GameObject> parents = new List<GameObject>();
            Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
            List<KeyValuePair<GameObject, string[]>> bindings = new List<KeyValuePair<GameObject, string[]>>();
            foreach (string line in view.Split('\n'))
            {
                string row = line.TrimEnd('\r');
                if (row.Trim() == string.Empty)
                {
                    continue;
                }
                int depth = (row.Length - row.TrimStart(' ').Length) / 2;
                string[] words = row.Trim().Split(' ');
                GameObject gameObject = new GameObject(words[0].TrimEnd(':'));
                if (depth > 0)
                {
                    gameObject.transform.parent = parents[depth - 1].transform;
                }
                parents.RemoveRange(depth, parents.Count - depth);
                parents.Add(gameObject);
                named[gameObject.name] = gameObject;
                foreach (string word in words.Skip(1))
                {
                    if (word.Contains('='))
                    {
                        bindings.Add(new KeyValuePair<GameObject, string[]>(gameObject, word.Split('=')));
                    }
                    else
                    {
                        gameObject.AddComponent(typeof(Object).Assembly.GetType(word) ?? typeof(Object).Assembly.GetType("UnityEngine." + word));
                    }
                }
            }
            foreach (KeyValuePair<GameObject, string[]> binding in bindings)
            {
                Component component = binding.Key.components.First(each => each.GetType().GetField(binding.Value[0]) != null);
                System.Reflection.FieldInfo field = component.GetType().GetField(binding.Value[0]);
                field.SetValue(component, target(field.FieldType, binding.Value[1], named));
            }
            return parents[0];
        }

        // A GameObject of the view by name (the field gets its component of the field's type), names
        // joined by ',' for an array, or "@path" for another view as a prefab.
        static object target(Type type, string value, Dictionary<string, GameObject> named)
        {
            if (type.IsArray)
            {
                string[] names = value.Split(',');
                Array array = Array.CreateInstance(type.GetElementType(), names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    array.SetValue(target(type.GetElementType(), names[i], named), i);
                }
                return array;
            }
            if (value.StartsWith("@"))
            {
                return Resources.Load<GameObject>(value.Substring(1));
            }
            return type == typeof(GameObject) ? named[value] : (object)named[value].GetComponent(type);
        }
    }
}
