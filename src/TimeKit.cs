using System;

public class TimeKit
{
    /// <summary>
    /// A Unix second written in local time.
    /// </summary>
    public static string dateToFormat(int time, string format)
    {
        return DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime().ToString(format);
    }
}
