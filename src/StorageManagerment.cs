using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// What the user owns, as the server's login data gives it.
/// </summary>
public class StorageManagerment
{
    private static StorageManagerment instance;
    private List<BeastSoulProp> beastSouls = new List<BeastSoulProp>();

    public static StorageManagerment Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new StorageManagerment();
            }
            return instance;
        }
    }

    public void addBeastSoul(BeastSoulProp beastSoulProp)
    {
        beastSouls.Add(beastSoulProp);
    }

    public List<BeastSoulProp> getAllBeastSoul()
    {
        return beastSouls;
    }

    public List<BeastSoulProp> getAllBeastSoulByType(int attrType)
    {
        return beastSouls.FindAll(prop => prop.getAttrType() == attrType);
    }

    /// <summary>
    /// The souls of that type and at most that level, lowest level first.
    /// </summary>
    public BeastSoulProp[] getAllBeastSoulByTypeAndLevels(int attrType, int level)
    {
        return getAllBeastSoulByType(attrType).Where(prop => prop.getLevel() <= level).OrderBy(prop => prop.getLevel()).ToArray();
    }

    /// <summary>
    /// All souls, highest level first.
    /// </summary>
    public ArrayList getAllBeastSoulBySortLevel()
    {
        return new ArrayList(beastSouls.OrderByDescending(prop => prop.getLevel()).ToArray());
    }
}
