public class EquipManagerment
{
    private static EquipManagerment instance;

    public static EquipManagerment Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new EquipManagerment();
            }
            return instance;
        }
    }

    /// <summary>
    /// A new equip of that sid, null for a sid the equip table does not hold.
    /// </summary>
    public Equip createEquip(int sid)
    {
        if (EquipmentSampleManager.Instance.getSampleDataBySid(sid) == null)
        {
            return null;
        }
        return new Equip(null, sid, 1, 0, 0);
    }
}
