using System.Collections.Generic;

/// <summary>
/// Keeps each row of a table under its sid (column 0) and parses rows into samples on demand.
/// </summary>
public class SampleConfigManager : ConfigManager
{
    private Dictionary<int, string> data = new Dictionary<int, string>();
    public Dictionary<int, Sample> samples = new Dictionary<int, Sample>();

    public override void parseConfig(string str)
    {
        data[StringKit.toInt(str.Split('|')[0])] = str;
    }

    /// <summary>
    /// The whole row, or null for a sid the table does not hold.
    /// </summary>
    public string getSampleDataBySid(int sid)
    {
        string str;
        data.TryGetValue(sid, out str);
        return str;
    }

    public string getColStr(int sid, int col)
    {
        return getSampleDataBySid(sid).Split('|')[col];
    }

    public bool isSampleExist(int sid)
    {
        return samples.ContainsKey(sid);
    }

    public void createSample(int sid)
    {
        parseSample(sid);
    }

    public virtual void parseSample(int sid)
    {
    }

    public T getSampleBySid<T>(int sid) where T : Sample, new()
    {
        if (!isSampleExist(sid))
        {
            T sample = new T();
            sample.parse(sid, getSampleDataBySid(sid));
            samples.Add(sid, sample);
        }
        return samples[sid] as T;
    }
}
