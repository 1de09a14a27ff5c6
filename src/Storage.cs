using System.Collections;

/// <summary>
/// A storage of goods with room for a set number of them.
/// </summary>
public class Storage
{
    private int size;
    public ArrayList goods = new ArrayList();

    public Storage(int size)
    {
        this.size = size;
    }

    public int getFreeSize()
    {
        return size - goods.Count;
    }
}
