/// <summary>
/// One row of the beastSoul table:
/// sid|name|iconId|qualityId|attrType|level|expValue|nextLevelSid|describe (nextLevelSid 0 at the top level).
/// </summary>
public class BeastSoulSample : Sample
{
    public string name;
    public int iconId;
    public int qualityId;
    public int attrType;
    public int level;
    public int expValue;
    public int nextLevelSid;
    public string describe;

    /// <summary>
    /// The str passed in is the whole row with the sid column included, so fields start at index 1;
    /// a row of fewer than nine columns throws IndexOutOfRangeException, and any columns past the
    /// ninth are ignored.
    /// </summary>
    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|');
        name = strs[1];
        iconId = StringKit.toInt(strs[2]);
        qualityId = StringKit.toInt(strs[3]);
        attrType = StringKit.toInt(strs[4]);
        level = StringKit.toInt(strs[5]);
        expValue = StringKit.toInt(strs[6]);
        nextLevelSid = StringKit.toInt(strs[7]);
        describe = strs[8];
    }
}
