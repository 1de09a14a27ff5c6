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
}
