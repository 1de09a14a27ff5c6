/*
 * Builds a lazily created singleton from the "beastSoulOperator" config and answers lookups from
 * it. parseConfig splits one pipe-separated string into a number, a list of unlock levels and two
 * keyed integer tables. The getters read those tables, and the unlock count compares the levels
 * against the current user's level. Table lookups return 0 for a missing key instead of throwing.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class BeastSoulConfigManager : ConfigManager
{
    private static BeastSoulConfigManager instance;
    private int usedNumType;
    private int[] openLevels;
    private Dictionary<string, int> effectDic = new Dictionary<string, int>(); 
    private Dictionary<string, int> powerDic = new Dictionary<string, int>(); 
    public BeastSoulConfigManager()
    {
        readConfig("beastSoulOperator");
    }

    public static BeastSoulConfigManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BeastSoulConfigManager();
            }
            return instance;
        }
    }

    public override void parseConfig(string str)
    {
        // Field 0 is skipped and fields 1 to 4 are indexed directly, so a string with fewer than
        // five fields throws IndexOutOfRangeException.
        string[] strSpilt = str.Split('|');
        usedNumType = StringKit.toInt(strSpilt[1]);
        parseOpenLevels(strSpilt[2]);
        parseExtraInfo(strSpilt[3]);
        parsePowersInfo(strSpilt[4]);
    }

    private void parseOpenLevels(string str)
    {
        string[] strSpilt = str.Split(',');
        openLevels = new int[strSpilt.Length];
        for (int i = 0; i < strSpilt.Length; i++)
        {
            openLevels[i] = StringKit.toInt(strSpilt[i]);
        }
    }

    private void parsePowersInfo(string str)
    {
        string[] powerStrSpilt = str.Split('#');
        foreach (string powerStr in powerStrSpilt)
        {
            string[] singlePower = powerStr.Split(',');
            string key = singlePower[0];
            int attrValue = StringKit.toInt(singlePower[1]);
            // Entries are "key,value" pairs separated by '#'. Dictionary.Add throws on a repeated
            // key, and an entry without a comma fails at index 1.
            powerDic.Add(key, attrValue);
        }
    }

    private void parseExtraInfo(string str)
    {
        string[] effectsStrSpilt = str.Split('#');
        foreach (string effectsStr in effectsStrSpilt)
        {
            string[] attrs = effectsStr.Split(',');
            string key = attrs[0];
            int attrValue = StringKit.toInt(attrs[1]);
            effectDic.Add(key, attrValue);
        }
    }

    public int getUsedNumType()
    {
        return this.usedNumType;
    }

    /// <summary>
    /// Counts the unlock levels the user has reached. For example, levels 1,10,20 with user level
    /// 15 give 2.
    /// </summary>
    public int getOpenBoreTotalNum()
    {
        int result = 0;
        for (int i = 0; i < openLevels.Length; i++)
        {
            if (UserManager.Instance.self.getUserLevel() >= openLevels[i])
            {
                result++;
            }
        }
        return result;
    }

    /// <summary>
    /// Clamps the index into range. An empty openLevels still fails, because the upper clamp sets
    /// the index to -1.
    /// </summary>
    public int getOpenBoreLevelByIndex(int index)
    {
        if (index < 0)
        {
            index = 0;
        }
        if (index > openLevels.Length-1)
        {
            index = openLevels.Length-1;
        }
        return openLevels[index];
    }

    public int getPowerAttrInfo(int totalLevel)
    {
        string key = totalLevel.ToString();
        if (powerDic.ContainsKey(key))
        {
            return powerDic[key];
        }
        return 0;
    }

    public int getEffectAttrInfo(int level,int attrType)
    {
        // The two numbers are joined with no separator, so level 1 with type 12 and level 11 with
        // type 2 share the key "112".
        string key = level.ToString() + attrType.ToString();
        if (effectDic.ContainsKey(key))
        {
            return effectDic[key];
        }
        return 0;
    }
}
