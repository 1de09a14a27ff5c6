/*
 * Lazily creates one shared instance that loads the beast config and collects a BeastEvolve for
 * every string passed to parseConfig, in arrival order.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 录火兽进阶配置类
/// </summary>
public class BeastConfigManager : ConfigManager
{
    private static BeastConfigManager instance;
    private List<BeastEvolve> list;
    
    public BeastConfigManager()
    {
        // Created before readConfig so that any entries parsed during loading have a list to be
        // added to.
        list = new List<BeastEvolve>();

        readConfig("beast");

    }
    

    public static BeastConfigManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BeastConfigManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Returns the stored list itself, so any changes a caller makes affect the shared instance.
    /// </summary>
    public List<BeastEvolve> getList()
    {
        return list;
    }


    public override void parseConfig(string str)
    {
        BeastEvolve beastEvolve = new BeastEvolve(str);
        list.Add(beastEvolve);
    }


}
