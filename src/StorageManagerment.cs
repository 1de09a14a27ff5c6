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
    private Storage equipStorage = new Storage(12);
    private Storage tempStorage = new Storage(2);
    private ArrayList props = new ArrayList();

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

    public void addEquip(Equip equip)
    {
        equipStorage.goods.Add(equip);
    }

    public void addProp(Prop prop)
    {
        props.Add(prop);
    }

    public ArrayList getAllProp()
    {
        return props;
    }

    public Prop getProp(int sid)
    {
        return props.Cast<Prop>().FirstOrDefault(prop => prop.sid == sid);
    }

    public List<Equip> getAllEquipBySid(int sid)
    {
        return equipStorage.goods.Cast<Equip>().Where(equip => equip.sid == sid).ToList();
    }

    /// <summary>
    /// The stored equips that are not material to eat.
    /// </summary>
    public ArrayList getAllEquipByNotToEat()
    {
        return new ArrayList(equipStorage.goods.Cast<Equip>().Where(equip => !ChooseTypeSampleManager.Instance.isToEat(equip, 2)).ToArray());
    }

    /// <summary>
    /// Whether num more equips would not fit.
    /// </summary>
    public bool isEquipStorageFull(int num)
    {
        return equipStorage.getFreeSize() < num;
    }

    public Storage getEquipStorage()
    {
        return equipStorage;
    }

    public Storage getTempStorage()
    {
        return tempStorage;
    }

    public void removeEquip(string uid)
    {
        equipStorage.goods.Remove(equipStorage.goods.Cast<Equip>().First(equip => equip.uid == uid));
    }

    /// <summary>
    /// Takes num from the stack of that sid; an emptied stack leaves storage.
    /// </summary>
    public void reduceProp(int sid, int num)
    {
        Prop prop = getProp(sid);
        prop.setNum(prop.getNum() - num);
        if (prop.getNum() <= 0)
        {
            props.Remove(prop);
        }
    }
}
