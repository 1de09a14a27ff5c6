/// <summary>
/// One row of a table, parsed.
/// </summary>
public class Sample
{
    public int sid;

    public virtual void parse(int sid, string str)
    {
        this.sid = sid;
    }
}
