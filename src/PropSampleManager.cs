/// <summary>
/// Holds the prop table, read once when the shared instance is first used, and returns each sid's
/// row as a PropSample parsed once and cached.
/// </summary>
public class PropSampleManager : SampleConfigManager
{
    private static PropSampleManager instance;

    public PropSampleManager()
    {
        readConfig("prop");
    }

    public static PropSampleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PropSampleManager();
            }
            return instance;
        }
    }

    public PropSample getPropSampleBySid(int sid)
    {
        return getSampleBySid<PropSample>(sid);
    }
}
