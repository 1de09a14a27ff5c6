/// <summary>
/// Holds the beastSoul table, read once when the shared instance is first used, and returns each
/// sid's row as a BeastSoulSample parsed on first request and cached afterwards.
/// </summary>
public class BeastSoulSampleManager : SampleConfigManager
{
    private static BeastSoulSampleManager instance;

    public BeastSoulSampleManager()
    {
        readConfig("beastSoul");
    }

    public static BeastSoulSampleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BeastSoulSampleManager();
            }
            return instance;
        }
    }

    public BeastSoulSample getBeastSoulSampleBySid(int sid)
    {
        return getSampleBySid<BeastSoulSample>(sid);
    }
}
