/// <summary>
/// A server term holding an array of terms, which bytesRead indexes into.
/// </summary>
public class ErlArray : ErlType
{
    public ErlType[] Value;

    public ErlArray(ErlType[] value)
    {
        Value = value;
    }
}
