/// <summary>
/// A row of tabs: choosing one tells the window.
/// </summary>
public class TapContentBase : MonoBase
{
    public ButtonBase[] tapButtonList;
    public WindowBase fatherWindow;

    public void changeTapPage(ButtonBase button)
    {
        fatherWindow.tapButtonEventBase(button.gameObject, true);
    }
}
