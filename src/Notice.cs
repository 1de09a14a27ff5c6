/// <summary>
/// Holds one ActiveTime given at construction and returns it unchanged.
/// </summary>
public class Notice
{
    private ActiveTime activeTime;

    public Notice(ActiveTime activeTime)
    {
        this.activeTime = activeTime;
    }

    public ActiveTime getActiveTime()
    {
        return activeTime;
    }
}
