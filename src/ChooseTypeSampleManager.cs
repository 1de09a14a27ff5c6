using System;

/// <summary>
/// What is material to eat, by type: type|sid,sid,...
/// </summary>
public class ChooseTypeSampleManager : SampleConfigManager
{
    private static ChooseTypeSampleManager instance;

    public ChooseTypeSampleManager()
    {
        readConfig("chooseType");
    }

    public static ChooseTypeSampleManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ChooseTypeSampleManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Whether the equip is material to eat for that type: its row lists the equip's sid.
    /// </summary>
    public bool isToEat(Equip equip, int type)
    {
        return Array.IndexOf(getColStr(type, 1).Split(','), equip.sid.ToString()) >= 0;
    }
}
