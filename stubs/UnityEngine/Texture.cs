// Stand-in for Unity's Texture: a blank placeholder named by its path, as no art ships.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
