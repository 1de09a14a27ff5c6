/// <summary>
/// One row of the starc table: sid|name|star sids joined by ','.
/// </summary>
public class GoddessAstrolabeStarArray : Sample
{
    public string name;
    public int[] stars;

    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        string[] strs = str.Split('|');
        name = strs[1];
        string[] starStrs = strs[2].Split(',');
        stars = new int[starStrs.Length];
        for (int i = 0; i < starStrs.Length; i++)
        {
            stars[i] = StringKit.toInt(starStrs[i]);
        }
    }
}
