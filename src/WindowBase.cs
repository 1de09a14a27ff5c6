using UnityEngine;

/// <summary>
/// The base of the game's windows: Unity's OnEnable and Start run DoEnable and begin, and the
/// buttons hand their clicks to it.
/// </summary>
public class WindowBase : MonoBase
{
    void OnEnable()
    {
        DoEnable();
    }

    void Start()
    {
        begin();
    }

    protected virtual void DoEnable()
    {
    }

    protected virtual void begin()
    {
    }

    public virtual void OnNetResume()
    {
    }

    public virtual void buttonEventBase(GameObject gameObj)
    {
    }

    public virtual void tapButtonEventBase(GameObject gameObj, bool enable)
    {
    }

    public void finishWindow()
    {
        Destroy(gameObject);
    }

    public string Language(string key, params string[] param)
    {
        return LanguageConfigManager.Instance.getLanguage(key, param);
    }
}
