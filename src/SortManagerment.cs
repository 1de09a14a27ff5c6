/*
 * Filters goods lists by the quality ids a SortCondition names and orders what is left by quality,
 * through one shared routine given an equip or a prop quality reader.
 */
using System;
using System.Collections;
using System.Linq;

public class SortManagerment
{
    private static SortManagerment instance;

    public static SortManagerment Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SortManagerment();
            }
            return instance;
        }
    }

    public ArrayList equipSort(ArrayList list, SortCondition sc)
    {
        return sort(list, sc, (goods) => (goods as Equip).getQualityId());
    }

    public ArrayList propSort(ArrayList list, SortCondition sc)
    {
        return sort(list, sc, (goods) => (goods as Prop).getQualityId());
    }

    /// <summary>
    /// The goods of the qualities the condition sifts (all when it sifts none), highest quality first.
    /// </summary>
    private ArrayList sort(ArrayList list, SortCondition sc, Func<object, int> quality)
    {
        // Returns a new list and leaves the input as it was; OrderByDescending is stable, so equal
        // qualities keep their input order. With qualities 1, 3, 2 and sift {3, 2}, the result is
        // 3 then 2. A goods of the other kind makes the cast give null and throw.
        return new ArrayList(list.Cast<object>().Where((goods) => sc.siftConditionArr.Count == 0 || sc.siftConditionArr.Contains(quality(goods))).OrderByDescending(quality).ToArray());
    }
}
