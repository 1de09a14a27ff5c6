public class PropManagerment
{
    private static PropManagerment instance;

    public static PropManagerment Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PropManagerment();
            }
            return instance;
        }
    }

    /// <summary>
    /// A prop of that sid, null for a sid the prop table does not hold.
    /// </summary>
    public Prop createProp(int sid)
    {
        if (PropSampleManager.Instance.getSampleDataBySid(sid) == null)
        {
            return null;
        }
        return new Prop(sid, 0);
    }
}
