// Stand-in for Unity's TextAsset: the text of a file under Resources/.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }
}
