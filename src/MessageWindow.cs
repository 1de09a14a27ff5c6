using System;
using UnityEngine;

/// <summary>
/// A dialog of one or two buttons: a click closes it and hands the callback which button it was.
/// </summary>
public class MessageWindow : WindowBase
{
    public UILabel content;
    public ButtonBase button1;
    public ButtonBase button2;
    private Action<MessageHandle> callback;

    public void initWindow(int buttonNum, string text1, string text2, string content, Action<MessageHandle> callback)
    {
        button1.textLabel.text = text1;
        button2.textLabel.text = text2;
        button2.gameObject.SetActive(buttonNum == 2);
        this.content.text = content;
        this.callback = callback;
    }

    public override void buttonEventBase(GameObject gameObj)
    {
        finishWindow();
        if (callback != null)
        {
            MessageHandle msg = new MessageHandle();
            msg.buttonID = gameObj == button1.gameObject ? 0 : 1;
            callback(msg);
        }
    }
}
