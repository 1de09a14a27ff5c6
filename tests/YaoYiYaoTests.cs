/*
 * Tests the YaoYiYaoManager singleton: reading the counts from a server message, building time
 * stages from a notice row, checking the open date range and answering stage queries against the
 * current second of the day. Each test builds a notice from a "|"-separated row, where stages are
 * "start,duration" pairs joined by "#". The tests share the singleton, so each setNotice replaces
 * whatever notice an earlier test left behind.
 */
using System;
using Xunit;

public class YaoYiYaoTests
{
    /// <summary>
    /// Parses the row under id 1 and wraps the result in an ActiveTime and then a Notice, the form
    /// that setNotice and isInOpenTime take.
    /// </summary>
    static Notice notice(string row)
    {
        TimeInfoSample timeInfo = new TimeInfoSample();
        timeInfo.parse(1, row);
        return new Notice(new ActiveTime(timeInfo));
    }

    // Within one second of the day: now, then isInOpenTimeStage (1 or 0), getNextOpenTime and
    // getOpenDurTime for the stages written around now.
    static int[] stageAnswers(Func<int, string> stages)
    {
        // Stages are placed relative to now, so if the second changes during the queries the
        // answers are thrown away and the round is repeated.
        while (true)
        {
            int now = ServerTimeKit.getCurrentSecond();
            YaoYiYaoManager.Instance.setNotice(notice("1|0,0|" + stages(now)));
            int[] answers = { now, YaoYiYaoManager.Instance.isInOpenTimeStage() ? 1 : 0, YaoYiYaoManager.Instance.getNextOpenTime(), YaoYiYaoManager.Instance.getOpenDurTime() };
            if (ServerTimeKit.getCurrentSecond() == now)
            {
                return answers;
            }
        }
    }

    [Fact]
    public void ServerMessageGivesTheCounts()
    {
        YaoYiYaoManager.Instance.parseYaoYiYaoInfo(new ErlArray(new ErlType[] { new ErlInt(3), new ErlInt(7) }));
        Assert.True(YaoYiYaoManager.Instance.isNoticeOpen);
        Assert.Equal(3, YaoYiYaoManager.Instance.getAwardNum());
        Assert.Equal(7, YaoYiYaoManager.Instance.getBoxNum());
    }

    [Fact]
    public void NoticeBuildsTheStagesAndOpenTime()
    {
        // A freshly constructed manager has no notice and reports string.Empty.
        Assert.Equal(string.Empty, new YaoYiYaoManager().getOpenTime());
        YaoYiYaoManager.Instance.setNotice(notice("1|1704110400,1706788800|1000,300#50000,600"));
        YaoYiYaoManager.timeState stage = YaoYiYaoManager.Instance.timestate[1];
        Assert.Equal(new[] { 50000, 600, 50600 }, new[] { stage.startTime, stage.durTime, stage.endTime });
        // A stage's end is its start plus its duration: 1000 + 300 = 1300 here, and 50000 + 600 =
        // 50600 above.
        Assert.Equal(1300, YaoYiYaoManager.Instance.timestate[0].endTime);
        Assert.Equal("2024.01.01-2024.02.01", YaoYiYaoManager.Instance.getOpenTime());
    }

    [Fact]
    public void OpenTimeHoldsNowInclusive()
    {
        int now = ServerTimeKit.getSecondTime();
        Notice open = notice("1|" + now + "," + (now + 100) + "|0,1");
        Assert.True(YaoYiYaoManager.Instance.isInOpenTime(open));
        YaoYiYaoManager.Instance.setNotice(open);
        Assert.True(YaoYiYaoManager.Instance.isInOpenTime());
        YaoYiYaoManager.Instance.setNotice(notice("1|" + (now - 100) + "," + (now - 1) + "|0,1"));
        Assert.False(YaoYiYaoManager.Instance.isInOpenTime());
        // Both a null notice and a row whose range holds a single value report closed.
        Assert.False(YaoYiYaoManager.Instance.isInOpenTime(null));
        Assert.False(YaoYiYaoManager.Instance.isInOpenTime(notice("1|" + now + "|0,1")));
    }

    [Fact]
    public void StagesAgainstTheSecondOfTheDay()
    {
        // The first stage ended 400 seconds ago; the second began 50 seconds ago and lasts 100, so
        // it is open with 50 left and no next start.
        int[] inside = stageAnswers(now => (now - 500) + ",100#" + (now - 50) + ",100");
        Assert.Equal(new[] { inside[0], 1, 0, 50 }, inside);
        // Between stages the next start, now + 200, is given and no duration is left.
        int[] between = stageAnswers(now => (now - 500) + ",100#" + (now + 200) + ",100");
        Assert.Equal(new[] { between[0], 0, between[0] + 200, 0 }, between);
        // Once every stage has passed, all three queries answer 0.
        int[] after = stageAnswers(now => (now - 500) + ",100");
        Assert.Equal(new[] { after[0], 0, 0, 0 }, after);
    }

    [Fact]
    public void StageEdges()
    {
        // At its first second a stage is not open yet, but its whole duration is left.
        int[] starting = stageAnswers(now => now + ",100");
        Assert.Equal(new[] { starting[0], 0, starting[0], 100 }, starting);
        // At its last second a stage is still open, with nothing left, and the next start is given.
        int[] ending = stageAnswers(now => (now - 100) + ",100#" + (now + 200) + ",100");
        Assert.Equal(new[] { ending[0], 1, ending[0] + 200, 0 }, ending);
    }
}
