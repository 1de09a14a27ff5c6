/// <summary>
/// A stored soul taken as upgrade material: its sid, how many are taken, its level.
/// </summary>
public class BeastSoulInfo
{
    public int sid;
    public int num;
    public int level;

    public BeastSoulInfo(int sid, int num, int level)
    {
        this.sid = sid;
        this.num = num;
        this.level = level;
    }
}
