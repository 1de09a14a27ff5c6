/// <summary>
/// One prize written as type,sid,num.
/// </summary>
public class PrizeSample
{
    public string type;
    public int pSid;
    public int num;

    public PrizeSample(string str, char separator)
    {
        string[] strs = str.Split(separator);
        type = strs[0];
        pSid = StringKit.toInt(strs[1]);
        num = StringKit.toInt(strs[2]);
    }

    /// <summary>
    /// Prizes joined by '#', null for an empty column.
    /// </summary>
    public static PrizeSample[] parsePrizes(string str)
    {
        if (str == string.Empty)
        {
            return null;
        }
        string[] strs = str.Split('#');
        PrizeSample[] prizes = new PrizeSample[strs.Length];
        for (int i = 0; i < strs.Length; i++)
        {
            prizes[i] = new PrizeSample(strs[i], ',');
        }
        return prizes;
    }
}
