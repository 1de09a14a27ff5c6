/// <summary>
/// An equip the user owns. state holds flags from the server.
/// </summary>
public class Equip
{
    public string uid;
    public int sid;
    public int state;
    public int refineLv;
    private int level;

    public Equip(string uid, int sid, int level, int state, int refineLv)
    {
        this.uid = uid;
        this.sid = sid;
        this.level = level;
        this.state = state;
        this.refineLv = refineLv;
    }

    private EquipSample getSample()
    {
        return EquipmentSampleManager.Instance.getEquipSampleBySid(sid);
    }

    public int getLevel()
    {
        return level;
    }

    public int getQualityId()
    {
        return getSample().qualityId;
    }

    public int getIconId()
    {
        return getSample().iconId;
    }

    /// <summary>
    /// What resolving it gives, null when it gives nothing.
    /// </summary>
    public PrizeSample[] getResolveResults()
    {
        return getSample().resolve;
    }
}
