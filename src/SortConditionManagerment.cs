/*
 * Keeps one SortCondition per integer key for the whole run, so callers using the same key share
 * and edit the same sift list.
 */
using System.Collections.Generic;

public class SortConditionManagerment
{
    private static SortConditionManagerment instance;
    private Dictionary<int, SortCondition> conditions = new Dictionary<int, SortCondition>();

    public static SortConditionManagerment Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SortConditionManagerment();
            }
            return instance;
        }
    }

    /// <summary>
    /// The condition kept under that key, made on first use.
    /// </summary>
    public SortCondition getConditionsByKey(int key)
    {
        // The first request for a key adds an empty condition, which sifts nothing out; later
        // requests return that same object.
        if (!conditions.ContainsKey(key))
        {
            conditions.Add(key, new SortCondition());
        }
        return conditions[key];
    }
}
