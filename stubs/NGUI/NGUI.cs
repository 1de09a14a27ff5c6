// Stand-in for NGUI, the interface kit: widgets, labels, textures and adding a prefab as a child.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { Center, Left }

    public Pivot pivot;
}

public class UILabel : UIWidget
{
    public string text;
    public NGUIText.Alignment alignment;
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public static class NGUIText
{
    public enum Alignment { Automatic, Left }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject gameObject = Object.Instantiate(prefab);
        gameObject.transform.parent = parent.transform;
        return gameObject;
    }
}
