/// <summary>
/// Settings of the game, a row each.
/// </summary>
public class CommonConfigManager : SampleConfigManager
{
    private static CommonConfigManager instance;

    public CommonConfigManager()
    {
        readConfig("common");
    }

    public static CommonConfigManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new CommonConfigManager();
            }
            return instance;
        }
    }
}
