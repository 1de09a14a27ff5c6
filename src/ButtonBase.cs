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
    /// Sent by the input on a click, which a disabled button does not take, nor any while the
    /// input is masked.
    /// </summary>
    public void OnClick()
    {
        if (isDisabled || MaskWindow.isLocked)
        {
            return;
        }
        DoClickEvent();
    }

    public virtual void DoClickEvent()
    {
        fatherWindow.buttonEventBase(gameObject);
    }
}
