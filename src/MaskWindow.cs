/// <summary>
/// The input mask: while it is laid, no button takes a click.
/// </summary>
public class MaskWindow
{
    public static bool isLocked;

    public static void LockUI()
    {
        isLocked = true;
    }

    public static void UnlockUI()
    {
        isLocked = false;
    }
}
