// Stand-in for Unity's AudioClip: a blank placeholder named by its path, as no sound ships.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
