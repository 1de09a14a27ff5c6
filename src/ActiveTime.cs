/// <summary>
/// Wraps one TimeInfoSample, given at construction and handed back unchanged by getTimeInfoSample.
/// </summary>
public class ActiveTime
{
    private TimeInfoSample timeInfoSample;

    public ActiveTime(TimeInfoSample timeInfoSample)
    {
        this.timeInfoSample = timeInfoSample;
    }

    public TimeInfoSample getTimeInfoSample()
    {
        return timeInfoSample;
    }
}
