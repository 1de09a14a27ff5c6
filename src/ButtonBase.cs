using UnityEngine;

public class ButtonBase : MonoBase
{
    public WindowBase fatherWindow;
    public UILabel textLabel;
    private bool isDisabled;

    public void disableButton(bool disable)
    {
        isDisabled = disable;
    }

    /// <summary>
    /// Sent by the input on a click, which a disabled button does not take.
    /// </summary>
    public virtual void OnClick()
    {
        if (isDisabled)
        {
            return;
        }
        fatherWindow.buttonEventBase(gameObject);
    }
}
