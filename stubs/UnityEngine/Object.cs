// Stand-in for Unity's UnityEngine.Object: the base of what the engine loads and keeps.
namespace UnityEngine
{
    public class Object
    {
        public string name;
    }
}
