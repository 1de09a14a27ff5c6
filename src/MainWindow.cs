/// <summary>
/// A window that lifts the input mask when its begin step runs, after the base's own begin.
/// </summary>
public class MainWindow : WindowBase
{
    protected override void begin()
    {
        base.begin();
        MaskWindow.UnlockUI();
    }
}
