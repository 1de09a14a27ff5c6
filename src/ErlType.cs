/// <summary>
/// A term carried by a server message.
/// </summary>
public class ErlType
{
    public virtual string getValueString()
    {
        return string.Empty;
    }
}
