public class StringKit
{
    /// <summary>
    /// The int the string holds, 0 where it holds none.
    /// </summary>
    public static int toInt(string str)
    {
        int value;
        int.TryParse(str, out value);
        return value;
    }
}
