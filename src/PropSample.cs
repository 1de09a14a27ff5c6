/// <summary>
/// One row of the prop table: sid|name|iconId|qualityId|type|resolve prizes.
/// </summary>
public class PropSample : Sample
{
    public string name;
    public int iconId;
    public int qualityId;
    /// <summary>
    /// Prop.isEquipScrap compares this against its scrap constant.
    /// </summary>
    public int type;
    public PrizeSample[] resolve;

    /// <summary>
    /// Reads six columns from the whole row, sid at index 0; an empty sixth column leaves resolve
    /// null, and a shorter row throws.
    /// </summary>
    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|');
        name = strs[1];
        iconId = StringKit.toInt(strs[2]);
        qualityId = StringKit.toInt(strs[3]);
        type = StringKit.toInt(strs[4]);
        resolve = PrizeSample.parsePrizes(strs[5]);
    }
}
