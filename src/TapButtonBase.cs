/// <summary>
/// A tab of a TapContentBase: its click chooses it.
/// </summary>
public class TapButtonBase : ButtonBase
{
    public TapContentBase tapContent;

    public override void DoClickEvent()
    {
        tapContent.changeTapPage(this);
    }
}
