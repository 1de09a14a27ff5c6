using System;

/// <summary>
/// Asks the server to resolve goods written as "goods,sid,num,...|equipment,uid,...". When the
/// server answers ok, the resolved goods leave storage and the callback runs.
/// </summary>
public class ResolveGoodsFPort : FPort
{
    public void resolveGoods(string ids, Action callback)
    {
        access("resolve " + ids, (answer) =>
        {
            if (answer != "ok")
            {
                return;
            }
            foreach (string part in ids.Split('|'))
            {
                string[] strs = part.Split(',');
                for (int i = 1; i < strs.Length; i++)
                {
                    if (strs[0] == "equipment")
                    {
                        StorageManagerment.Instance.removeEquip(strs[i]);
                    }
                    else
                    {
                        StorageManagerment.Instance.reduceProp(StringKit.toInt(strs[i]), StringKit.toInt(strs[++i]));
                    }
                }
            }
            callback();
        });
    }
}
