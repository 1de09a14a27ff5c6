/// <summary>
/// The world boss screen, from column 1 of its worldBoss row: width,height.
/// </summary>
public class WorldBossScreenSample : Sample
{
    public int width;
    public int height;

    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|')[1].Split(',');
        width = StringKit.toInt(strs[0]);
        height = StringKit.toInt(strs[1]);
    }
}
