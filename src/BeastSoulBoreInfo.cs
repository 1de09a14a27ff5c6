/// <summary>
/// A beast soul slot: its index and the soul put on it.
/// </summary>
public class BeastSoulBoreInfo
{
    private int index;
    private BeastSoulProp beastSoulProp;

    public BeastSoulBoreInfo(int index, int sid)
    {
        this.index = index;
        // sid 0 is an empty slot.
        if (sid != 0)
        {
            beastSoulProp = BeastSoulManager.Instance.createProp(sid);
        }
    }

    public int getIndex()
    {
        return index;
    }

    public BeastSoulProp getBeastSoulProp()
    {
        return beastSoulProp;
    }
}
