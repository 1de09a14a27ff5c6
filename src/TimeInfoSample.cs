/// <summary>
/// An event's times: sid|first,last Unix second|daily stages as start,duration in seconds of the
/// day, joined by '#'.
/// </summary>
public class TimeInfoSample : Sample
{
    public int[] mainTimeInfo;
    public DailyStage[] smallTimeDescript;

    public override void parse(int sid, string str)
    {
        base.parse(sid, str);
        // Column 0 is left to base.parse; a row with fewer than three columns throws
        // IndexOutOfRangeException at strs[1] or strs[2].
        string[] strs = str.Split('|');
        string[] mainStrs = strs[1].Split(',');
        mainTimeInfo = new int[mainStrs.Length];
        for (int i = 0; i < mainStrs.Length; i++)
        {
            // A part that is not an int becomes 0, so "100,x" gives {100, 0}.
            mainTimeInfo[i] = StringKit.toInt(mainStrs[i]);
        }
        string[] stageStrs = strs[2].Split('#');
        smallTimeDescript = new DailyStage[stageStrs.Length];
        for (int i = 0; i < stageStrs.Length; i++)
        {
            // "3600,1800#72000,600" gives two stages, from 3600 for 1800 seconds and from 72000
            // for 600; a stage without a comma throws at stage[1].
            string[] stage = stageStrs[i].Split(',');
            smallTimeDescript[i] = new DailyStage();
            smallTimeDescript[i].startTime = StringKit.toInt(stage[0]);
            smallTimeDescript[i].durationTime = StringKit.toInt(stage[1]);
        }
    }

    public class DailyStage
    {
        public int startTime;
        public int durationTime;
    }
}
