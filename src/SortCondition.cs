using System.Collections.Generic;

/// <summary>
/// How a list of goods is sifted: the quality ids it keeps, all when it holds none.
/// </summary>
public class SortCondition
{
    public List<int> siftConditionArr = new List<int>();

    public void clearSiftCondition()
    {
        siftConditionArr.Clear();
    }
}
