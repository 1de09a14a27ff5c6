/// <summary>
/// One row of the beast table: sid|beastSid|evolveLevel|needLevel.
/// </summary>
public class BeastEvolve
{
    public int sid;
    public int beastSid;
    public int evolveLevel;
    public int needLevel;

    public BeastEvolve(string str)
    {
        string[] strs = str.Split('|');
        sid = StringKit.toInt(strs[0]);
        beastSid = StringKit.toInt(strs[1]);
        evolveLevel = StringKit.toInt(strs[2]);
        needLevel = StringKit.toInt(strs[3]);
    }
}
