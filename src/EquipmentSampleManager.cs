/// <summary>
/// Holds the equip table, read once when the shared instance is first used, and returns each sid's
/// row as an EquipSample parsed once and then cached.
/// </summary>
public class EquipmentSampleManager : SampleConfigManager
{
    private static EquipmentSampleManager instance;

    public EquipmentSampleManager()
    {
        readConfig("equip");
    }

    public static EquipmentSampleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new EquipmentSampleManager();
            }
            return instance;
        }
    }

    public EquipSample getEquipSampleBySid(int sid)
    {
        return getSampleBySid<EquipSample>(sid);
    }
}
