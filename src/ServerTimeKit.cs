using System;

public class ServerTimeKit
{
    /// <summary>
    /// The Unix second now.
    /// </summary>
    public static int getSecondTime()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// The second of the day now, in local time.
    /// </summary>
    public static int getCurrentSecond()
    {
        return (int)DateTime.Now.TimeOfDay.TotalSeconds;
    }
}
