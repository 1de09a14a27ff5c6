/// <summary>
/// The world boss, from column 1 of its worldBoss row: bossSid,level.
/// </summary>
public class WorldBossSample : Sample
{
    public int bossSid;
    public int level;

    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|')[1].Split(',');
        bossSid = StringKit.toInt(strs[0]);
        level = StringKit.toInt(strs[1]);
    }
}
