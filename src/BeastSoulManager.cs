/*
 * Keeps the player's beast soul bore state in a singleton that is created on first use. The state
 * is a list of bore entries, each an index plus a sid, read from a server array, and an
 * active-bore index. Queries over that list count the equipped souls, add up their levels, tally
 * them by attribute type and sum per-type effect values into a card attribute. The list is also
 * matched against storage contents and config limits to decide whether storage holds an equippable
 * soul, and to pick storage souls that would feed an equipped soul toward its next level. Results
 * reflect server state only after bytesRead has filled the list.
 */
using System.Collections;

public class BeastSoulManager
{
    /// <summary>
    /// Created on the first read of Instance; the check and assignment are not guarded by a lock.
    /// </summary>
    private static BeastSoulManager instance;
    /// <summary>
    /// -1 means no bore is active; clearActiveBoreIndex sets it back to -1.
    /// </summary>
    private int activeBoreIndex = -1;
    /// <summary>
    /// Only bytesRead fills this list. getBoreInfoList hands out this same object, so callers share
    /// it.
    /// </summary>
    private System.Collections.Generic.List<BeastSoulBoreInfo> boreInfoList = new System.Collections.Generic.List<BeastSoulBoreInfo>();
    public static BeastSoulManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BeastSoulManager();
            }
            return instance;
        }
    }
    public BeastSoulProp createProp()
    {
        return new BeastSoulProp();
    }
    public BeastSoulProp createProp(int sid)
    {
        return new BeastSoulProp(sid, 0);
    }
    public BeastSoulProp createProp(int sid, int num)
    {
        return new BeastSoulProp(sid, num);
    }
    /// <summary>
    /// Decodes one soul through BeastSoulProp.bytesRead, reading from offset 0 of the given array.
    /// </summary>
    public BeastSoulProp createProp(ErlArray array)
    {
        BeastSoulProp prop = new BeastSoulProp();
        prop.bytesRead(0, array);
        return prop;
    }
    /// <summary>
    /// Replaces the whole bore list. Each element of erlArray must itself be an ErlArray: its first
    /// value is the bore index and its second the sid, both parsed from their string form. It
    /// writes through Instance, so calling it on any object fills the singleton.
    /// </summary>
    public void bytesRead(ErlArray erlArray)
    {

        Instance.boreInfoList.Clear();
        for (int i = 0; i < erlArray.Value.Length; i++)
        {
            ErlArray arr = erlArray.Value[i] as ErlArray;
            int index = StringKit.toInt(arr.Value[0].getValueString());
            int sid = StringKit.toInt(arr.Value[1].getValueString());
            BeastSoulBoreInfo info = new BeastSoulBoreInfo(index, sid);
            Instance.boreInfoList.Add(info);
        }
    }
    /// <summary>
    /// Searches by each entry's stored index, not by list position. Returns the first match, or
    /// null when no entry has that index.
    /// </summary>
    public BeastSoulBoreInfo getBeastSoulBoreInfoByIndex(int index)
    {
        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo beastSoulBoreInfo = boreInfoList[i];
            if (beastSoulBoreInfo.getIndex() == index)
            {
                return beastSoulBoreInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// An entry counts as equipped when getBeastSoulProp returns a non-null prop; empty bores are
    /// skipped.
    /// </summary>
    public int getPutOnBeastSoulTotalNum()
    {
        int count = 0;
        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo beastSoulBoreInfo = boreInfoList[i];
            if (beastSoulBoreInfo.getBeastSoulProp() == null)
            {
                continue;
            }
            count++;
        }
        return count;
    }
    public bool isLocked(int index)
    {
        // A bore is locked while the user's level is strictly below the configured open level, so
        // reaching that level exactly unlocks it.
        if (UserManager.Instance.self.getUserLevel() < BeastSoulConfigManager.Instance.getOpenBoreLevelByIndex(index))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only when storage holds at least one soul, fewer souls are equipped than the configured
    /// open-bore count, and the per-type cap still leaves at least one storage soul usable. For
    /// example, 3 open bores, 2 equipped and one usable soul gives true.
    /// </summary>
    public bool checkPutOnBeastSoulInSrorage()
    {
        int count = StorageManagerment.Instance.getAllBeastSoul().Count;
        if (count == 0)
        {
            return false;
        }
        int maxNum = BeastSoulConfigManager.Instance.getOpenBoreTotalNum();
        int putNum = getPutOnBeastSoulTotalNum();
        ArrayList storageBeastProp = getCanUseBeastPropByStorage(null);
        if (maxNum > putNum && storageBeastProp.Count > 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Returns true at the first equipped soul for which checkBeastSoulPowerInSrorage yields a
    /// non-null list, so it stops early.
    /// </summary>
    public bool checkPutOnBeastSoulPowerInSrorage()
    {

        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo info = boreInfoList[i];
            if (info.getBeastSoulProp() == null)
            {
                continue;
            }
            if (checkBeastSoulPowerInSrorage(info.getBeastSoulProp()) != null)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Gathers storage souls of the same attribute type and level. It counts the soul's own current
    /// exp toward the next level's expValue and returns null at max level.
    /// </summary>
    public System.Collections.Generic.List<BeastSoulInfo> checkBeastSoulPowerInSrorage(BeastSoulProp beastSoulProp)
    {
        if (beastSoulProp.isMaxLevel())
        {
            return null;
        }
        BeastSoulSample beastSoulSample = BeastSoulSampleManager.Instance.getBeastSoulSampleBySid(beastSoulProp.sid);
        BeastSoulSample nextLevelBeastSoulSample = BeastSoulSampleManager.Instance.getBeastSoulSampleBySid(beastSoulSample.nextLevelSid);
        BeastSoulProp[] beastTypeProps = StorageManagerment.Instance.getAllBeastSoulByTypeAndLevels(beastSoulProp.getAttrType(), beastSoulProp.getLevel());
        int needExp = nextLevelBeastSoulSample.expValue;
        int correctExp = beastSoulProp.getExpValue();
        return createNeedInfos(beastTypeProps, correctExp, needExp);
    }
    /// <summary>
    /// Works like checkBeastSoulPowerInSrorage but starts from zero own exp, so only storage souls
    /// count toward the target.
    /// </summary>
    public System.Collections.Generic.List<BeastSoulInfo> checkBeastSoulPowerByEquip(BeastSoulProp beastSoulProp)
    {
        if (beastSoulProp.isMaxLevel())
        {
            return null;
        }
        BeastSoulSample beastSoulSample = BeastSoulSampleManager.Instance.getBeastSoulSampleBySid(beastSoulProp.sid);
        BeastSoulSample nextLevelBeastSoulSample = BeastSoulSampleManager.Instance.getBeastSoulSampleBySid(beastSoulSample.nextLevelSid);
        BeastSoulProp[] beastTypeProps = StorageManagerment.Instance.getAllBeastSoulByTypeAndLevels(beastSoulProp.getAttrType(), beastSoulProp.getLevel());
        int needExp = nextLevelBeastSoulSample.expValue;
        return createNeedInfos(beastTypeProps, 0, needExp);

    }
    /// <summary>
    /// Walks the stacks in order and adds each stack's exp times its count. The stop mark is
    /// nextExp / 2 with integer division. Returns null when all stacks together never reach the
    /// mark, and also when the array is empty.
    /// </summary>
    private System.Collections.Generic.List<BeastSoulInfo> createNeedInfos(BeastSoulProp[] beastSoulProps, int correctExp, int nextExp)
    {
        int exp = 0;
        int lastExp = 0;
        BeastSoulProp singleBeastSoulProp;
        System.Collections.Generic.List<BeastSoulInfo> list = new System.Collections.Generic.List<BeastSoulInfo>();
        for (int i = 0; i < beastSoulProps.Length; i++)
        {
            singleBeastSoulProp = beastSoulProps[i];
            exp += singleBeastSoulProp.getExpValue() * singleBeastSoulProp.getNum();
            // lastExp is the exp gathered so far minus the exp the soul already has.
            lastExp = exp - correctExp;
            if (lastExp < nextExp / 2)
            {
                BeastSoulInfo info = new BeastSoulInfo(singleBeastSoulProp.sid, singleBeastSoulProp.getNum(), singleBeastSoulProp.getLevel());
                list.Add(info);
            }
            else if (lastExp == nextExp / 2)
            {
                BeastSoulInfo info = new BeastSoulInfo(singleBeastSoulProp.sid, singleBeastSoulProp.getNum(), singleBeastSoulProp.getLevel());
                list.Add(info);
                return list;
            }
            else
            {
                // Trims the overshoot from the last stack. Example: nextExp 100 gives a mark of
                // 50. A stack of 5 souls at 20 exp with correctExp 0 gives lastExp 100 and an
                // overshoot of 50, so num = 50 / 20 = 2 and 3 souls are listed. Because the
                // division rounds down, the listed exp can pass the mark a little: here 60 against
                // 50.
                int num = (lastExp - nextExp / 2) / singleBeastSoulProp.getExpValue();
                BeastSoulInfo info = new BeastSoulInfo(singleBeastSoulProp.sid, singleBeastSoulProp.getNum() - num, singleBeastSoulProp.getLevel());
                list.Add(info);
                return list;
            }
        }

        return null;
    }

    /// <summary>
    /// True when storage holds a soul of the same attribute type at a strictly higher level; a soul
    /// at the same level does not count.
    /// </summary>
    public bool isHasBatterTypeProp(BeastSoulProp beastSoulProp)
    {
        System.Collections.Generic.List<BeastSoulProp> storageBeastSoulProps = StorageManagerment.Instance.getAllBeastSoulByType(beastSoulProp.getAttrType());
        for (int i = 0; i < storageBeastSoulProps.Count; i++)
        {
            BeastSoulProp storageBeastSoulProp = storageBeastSoulProps[i];
            if (beastSoulProp.getAttrType() == storageBeastSoulProp.getAttrType() && beastSoulProp.getLevel() < storageBeastSoulProp.getLevel())
            {
                return true;
            }
        }
        return false;
    }
    public int getUsedBeastSoulTotalLevel()
    {
        // This local hides the field name but holds the same shared list.
        System.Collections.Generic.List<BeastSoulBoreInfo> boreInfoList = getBoreInfoList();
        int totalLevel = 0;
        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo boreInfo = boreInfoList[i];
            if (boreInfo.getBeastSoulProp() == null)
            {
                continue;
            }
            totalLevel += boreInfo.getBeastSoulProp().getLevel();

        }
        return totalLevel;
    }
    /// <summary>
    /// Maps each attribute type to the number of equipped souls of that type; types with none
    /// equipped have no key.
    /// </summary>
    public System.Collections.Generic.Dictionary<int, int> getUsedNumDicByType()
    {
        System.Collections.Generic.Dictionary<int, int> dic = new System.Collections.Generic.Dictionary<int, int>();
        System.Collections.Generic.List<BeastSoulBoreInfo> boreInfoList = getBoreInfoList();
        int attrType = 0;
        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo boreInfo = boreInfoList[i];
            if (boreInfo.getBeastSoulProp() == null)
            {
                continue;
            }
            attrType = boreInfo.getBeastSoulProp().getAttrType();
            if (dic.ContainsKey(attrType))
            {
                dic[attrType] += 1;
                continue;
            }
            dic.Add(attrType, 1);
        }

        return dic;
    }
    /// <summary>
    /// Filters the storage souls, keeping the order of getAllBeastSoulBySortLevel. A type with
    /// nothing equipped always passes. An equipped type passes while its count is below the
    /// configured cap. When filterBeastSoulProp is given, one equipped soul of its type is left out
    /// of the count, as when swapping that soul. Example: cap 2, two type-101 souls equipped,
    /// filter of type 101 gives a count of 1, which passes. Entries that are not a BeastSoulProp
    /// are skipped.
    /// </summary>
    public ArrayList getCanUseBeastPropByStorage(BeastSoulProp filterBeastSoulProp)
    {
        ArrayList canUseBeastSoulProps = new ArrayList();
        System.Collections.Generic.Dictionary<int, int> usedDic = getUsedNumDicByType();
        int maxUsedNum = BeastSoulConfigManager.Instance.getUsedNumType();
        ArrayList storageBeastProps = StorageManagerment.Instance.getAllBeastSoulBySortLevel();
        for (int i = 0; i < storageBeastProps.Count; i++)
        {
            BeastSoulProp singleBeastProp = storageBeastProps[i] as BeastSoulProp;
            if (singleBeastProp == null)
            {
                continue;
            }
            if (usedDic.ContainsKey(singleBeastProp.getAttrType()))
            {
                int usedNum = usedDic[singleBeastProp.getAttrType()];
                if (filterBeastSoulProp != null && filterBeastSoulProp.getAttrType() == singleBeastProp.getAttrType())
                {
                    usedNum -= 1;
                }
                if (usedNum < maxUsedNum)
                {
                    canUseBeastSoulProps.Add(singleBeastProp);
                }
                continue;
            }
            canUseBeastSoulProps.Add(singleBeastProp);
        }
        return canUseBeastSoulProps;
    }
    public int getAttrInfoByPower(int totalLevel)
    {
        return BeastSoulConfigManager.Instance.getPowerAttrInfo(totalLevel);
    }
    public int getAttrInfoByEffect(int level, int attrType)
    {
        return BeastSoulConfigManager.Instance.getEffectAttrInfo(level, attrType);
    }
    public int[] getAttrEffectValues()
    {
        // Slots 0 to 4 collect attribute types 101 to 105 in that order. Any other type is left
        // out of the totals.
        int[] effectValues = new int[5];
        System.Collections.Generic.List<BeastSoulBoreInfo> boreInfoList = getBoreInfoList();
        for (int i = 0; i < boreInfoList.Count; i++)
        {
            BeastSoulBoreInfo boreInfo = boreInfoList[i];
            if (boreInfo.getBeastSoulProp() == null)
            {
                continue;
            }
            BeastSoulProp beastSoulProp = boreInfo.getBeastSoulProp();
            switch (beastSoulProp.getAttrType())
            {
                case 101:
                    effectValues[0] += getAttrInfoByEffect(beastSoulProp.getLevel(), beastSoulProp.getAttrType());
                    break;
                case 102:
                    effectValues[1] += getAttrInfoByEffect(beastSoulProp.getLevel(), beastSoulProp.getAttrType());
                    break;
                case 103:
                    effectValues[2] += getAttrInfoByEffect(beastSoulProp.getLevel(), beastSoulProp.getAttrType());
                    break;
                case 104:
                    effectValues[3] += getAttrInfoByEffect(beastSoulProp.getLevel(), beastSoulProp.getAttrType());
                    break;
                case 105:
                    effectValues[4] += getAttrInfoByEffect(beastSoulProp.getLevel(), beastSoulProp.getAttrType());
                    break;
            }
        }
        return effectValues;
    }
    public CardBaseAttribute getAttrEffectAttribute()
    {
        int[] effectValues = getAttrEffectValues();
        // Fields follow the slot order of getAttrEffectValues: 101 is hp, 102 attack, 103 defecse,
        // 104 magic, 105 agile.
        CardBaseAttribute attribute = new CardBaseAttribute()
        {
            hp = effectValues[0],
            attack = effectValues[1],
            defecse = effectValues[2],
            magic = effectValues[3],
            agile = effectValues[4],
        };
        return attribute;
    }
    public System.Collections.Generic.List<BeastSoulBoreInfo> getBoreInfoList()
    {
        return boreInfoList;
    }

    /// <summary>
    /// Stores the given index as is, with no range or existence check against the bore list.
    /// </summary>
    public void setActiveBoreInfo(int activeBoreIndex)
    {
        this.activeBoreIndex = activeBoreIndex;
    }
    public int getActiveBoreIndex()
    {
        return activeBoreIndex;
    }

    public void clearActiveBoreIndex()
    {
        activeBoreIndex = -1;
    }
}
