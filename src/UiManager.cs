/*
 * Keeps one UiManager, made on first use, whose constructor builds the background window straight
 * away. Every window is built by loading the view "UI/" plus the window class's name from
 * Resources, instantiating it and taking its component of that class; openDialogWindow hands that
 * component to the callback at once, and openWindow first locks the input through MaskWindow.
 */
using System;
using UnityEngine;

/// <summary>
/// Opens the game's windows from their views in Resources/UI.
/// </summary>
public class UiManager
{
    private static UiManager instance;
    public BackGroundWindow backGroundWindow;

    public UiManager()
    {
        backGroundWindow = createWindow<BackGroundWindow>();
    }

    public static UiManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UiManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Masks the input until the window has begun and lifts the mask.
    /// </summary>
    public void openWindow<T>(Action<T> callback) where T : WindowBase
    {
        MaskWindow.LockUI();
        openDialogWindow(callback);
    }

    public void openDialogWindow<T>(Action<T> callback) where T : WindowBase
    {
        T window = createWindow<T>();
        // A null callback, as openMainWindow passes, leaves the window just as built.
        if (callback != null)
        {
            callback(window);
        }
    }

    public void openMainWindow()
    {
        openWindow<MainWindow>(null);
    }

    public void createMessageLintWindow(string text)
    {
        openDialogWindow<MessageWindow>((win) =>
        {
            win.initWindow(1, win.Language("s0093"), null, text, null);
        });
    }

    private T createWindow<T>() where T : WindowBase
    {
        return UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name)).GetComponent<T>();
    }
}
