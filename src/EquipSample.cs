/// <summary>
/// One row of the equip table: sid|name|iconId|qualityId|resolve prizes.
/// </summary>
public class EquipSample : Sample
{
    public string name;
    public int iconId;
    public int qualityId;
    public PrizeSample[] resolve;

    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|');
        name = strs[1];
        iconId = StringKit.toInt(strs[2]);
        qualityId = StringKit.toInt(strs[3]);
        resolve = PrizeSample.parsePrizes(strs[4]);
    }
}
