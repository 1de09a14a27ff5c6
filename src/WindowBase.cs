using UnityEngine;

/// <summary>
/// The base of the game's windows: the buttons hand their clicks to it.
/// </summary>
public class WindowBase : MonoBase
{
    public virtual void buttonEventBase(GameObject gameObj)
    {
    }
}
