/// <summary>
/// A stack of beast souls of one sid.
/// </summary>
public class BeastSoulProp
{
    public int sid;
    /// <summary>
    /// The stack's count; only the constructor and bytesRead set it.
    /// </summary>
    private int num;

    /// <summary>
    /// Leaves sid and num at 0 until bytesRead or a write to sid fills them.
    /// </summary>
    public BeastSoulProp()
    {
    }

    public BeastSoulProp(int sid, int num)
    {
        this.sid = sid;
        this.num = num;
    }

    /// <summary>
    /// Reads the sid from Value[j] and the count from Value[j + 1].
    /// </summary>
    public void bytesRead(int j, ErlArray erlArray)
    {
        sid = StringKit.toInt(erlArray.Value[j].getValueString());
        num = StringKit.toInt(erlArray.Value[j + 1].getValueString());
    }

    /// <summary>
    /// The level, name and other table getters look the sid up here; the sample manager parses the
    /// row on first use and caches it, so a sid absent from the beastSoul table throws in parse
    /// instead of returning null.
    /// </summary>
    private BeastSoulSample getSample()
    {
        return BeastSoulSampleManager.Instance.getBeastSoulSampleBySid(sid);
    }

    public int getNum()
    {
        return num;
    }

    public int getLevel()
    {
        return getSample().level;
    }

    public int getAttrType()
    {
        return getSample().attrType;
    }

    public int getExpValue()
    {
        return getSample().expValue;
    }

    public int getQualityId()
    {
        return getSample().qualityId;
    }

    public string getName()
    {
        return getSample().name;
    }

    public string getDescribe()
    {
        return getSample().describe;
    }

    public int getIconId()
    {
        return getSample().iconId;
    }

    /// <summary>
    /// True when the sample names no next level, which is the case for the top row of a level
    /// chain.
    /// </summary>
    public bool isMaxLevel()
    {
        return getSample().nextLevelSid == 0;
    }
}
