/// <summary>
/// A stack of props of one sid.
/// </summary>
public class Prop
{
    // The prop type of equip scrap.
    private const int EQUIP_SCRAP = 2;
    public int sid;
    private int num;

    public Prop(int sid, int num)
    {
        this.sid = sid;
        this.num = num;
    }

    private PropSample getSample()
    {
        return PropSampleManager.Instance.getPropSampleBySid(sid);
    }

    public int getNum()
    {
        return num;
    }

    public void setNum(int num)
    {
        this.num = num;
    }

    public int getQualityId()
    {
        return getSample().qualityId;
    }

    public int getIconId()
    {
        return getSample().iconId;
    }

    public bool isEquipScrap()
    {
        return getSample().type == EQUIP_SCRAP;
    }

    /// <summary>
    /// What resolving one gives, null when it gives nothing.
    /// </summary>
    public PrizeSample[] getResolveResults()
    {
        return getSample().resolve;
    }
}
