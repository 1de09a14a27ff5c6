/// <summary>
/// Tracks a timed event. A lazily created single instance keeps two counts parsed from a server
/// array, plus time windows taken from a Notice. setNotice stores the notice and calls
/// getActiveTime, which fills timeInfo and the timestate array; the stage queries and the
/// parameterless isInOpenTime read that state. The whole event is checked against mainTimeInfo's
/// start and end seconds, while the stages are scanned one window at a time against the current
/// server second.
/// </summary>
public class YaoYiYaoManager
{
	private static YaoYiYaoManager instance;

	private Notice notice;

	private TimeInfoSample timeInfo;

	private int boxNum;

	private int awardNum;

	public bool isNoticeOpen;

	public YaoYiYaoManager.timeState[] timestate;

	public static YaoYiYaoManager Instance
	{
		get
		{
			if (YaoYiYaoManager.instance == null)
			{
				YaoYiYaoManager.instance = new YaoYiYaoManager();
			}
			return YaoYiYaoManager.instance;
		}
	}

	public void parseYaoYiYaoInfo(ErlArray ea)
	{
		// Receiving this info is what marks the notice as open; element 0 holds the award count
		// and element 1 the box count.
		this.isNoticeOpen = true;
		this.awardNum = StringKit.toInt(ea.Value[0].getValueString());
		this.boxNum = StringKit.toInt(ea.Value[1].getValueString());
	}

	public int getBoxNum()
	{
		return this.boxNum;
	}

	public int getAwardNum()
	{
		return this.awardNum;
	}

	public void setNotice(Notice notice)
	{
		this.notice = notice;
		this.getActiveTime();
	}

	public void getActiveTime()
	{
		if (this.notice != null)
		{
			ActiveTime activeTime = this.notice.getActiveTime();
			this.timeInfo = activeTime.getTimeInfoSample();
			this.timestate = new YaoYiYaoManager.timeState[this.timeInfo.smallTimeDescript.Length];
			for (int i = 0; i < this.timeInfo.smallTimeDescript.Length; i++)
			{
				this.timestate[i].startTime = this.timeInfo.smallTimeDescript[i].startTime;
				this.timestate[i].durTime = this.timeInfo.smallTimeDescript[i].durationTime;
				// Each end is start plus duration, so a start of 1000 with a duration of 600 gives
				// an end of 1600.
				this.timestate[i].endTime = this.timeInfo.smallTimeDescript[i].startTime + this.timeInfo.smallTimeDescript[i].durationTime;
			}
		}
	}

	public string getOpenTime()
	{
		if (this.timeInfo != null)
		{
			int startTime = this.timeInfo.mainTimeInfo[0];
			int endTime = this.timeInfo.mainTimeInfo[1];
			return TimeKit.dateToFormat(startTime, "yyyy.MM.dd") + "-" + TimeKit.dateToFormat(endTime, "yyyy.MM.dd");
		}
		return string.Empty;
	}

	public bool isInOpenTime(Notice notice)
	{
		if (notice != null)
		{
			ActiveTime activeTime = notice.getActiveTime();
			TimeInfoSample timeInfoSample = activeTime.getTimeInfoSample();
			int secondTime = ServerTimeKit.getSecondTime();
			// Only a two-entry mainTimeInfo is checked; any other length returns false.
			if (timeInfoSample.mainTimeInfo.Length == 2)
			{
				return timeInfoSample.mainTimeInfo[0] <= secondTime && timeInfoSample.mainTimeInfo[1] >= secondTime;
			}
		}
		return false;
	}

	public bool isInOpenTime()
	{
		int secondTime = ServerTimeKit.getSecondTime();
		return this.timeInfo.mainTimeInfo[0] <= secondTime && this.timeInfo.mainTimeInfo[1] >= secondTime;
	}

	public bool isInOpenTimeStage()
	{
		if (this.timestate != null)
		{
			for (int i = 0; i < this.timestate.Length; i++)
			{
				// The start bound is exclusive and the end inclusive here, the reverse of
				// getOpenDurTime's bounds.
				if (this.timestate[i].startTime < ServerTimeKit.getCurrentSecond() && this.timestate[i].endTime >= ServerTimeKit.getCurrentSecond())
				{
					return true;
				}
			}
		}
		return false;
	}

	public int getNextOpenTime()
	{
		if (this.timestate != null)
		{
			// Up to the first start, that start is returned. After that, the next start is
			// returned only while the current second lies between one stage's end and the next
			// stage's start. During a stage or after the last one, the result is 0.
			if (ServerTimeKit.getCurrentSecond() <= this.timestate[0].startTime)
			{
				return this.timestate[0].startTime;
			}
			for (int i = 0; i < this.timestate.Length - 1; i++)
			{
				if (this.timestate[i + 1].startTime >= ServerTimeKit.getCurrentSecond() && this.timestate[i].endTime <= ServerTimeKit.getCurrentSecond())
				{
					return this.timestate[i + 1].startTime;
				}
			}
		}
		return 0;
	}

	public int getOpenDurTime()
	{
		if (this.timestate != null)
		{
			for (int i = 0; i < this.timestate.Length; i++)
			{
				if (this.timestate[i].startTime <= ServerTimeKit.getCurrentSecond() && this.timestate[i].endTime > ServerTimeKit.getCurrentSecond())
				{
					// This gives the seconds left in the current stage, so an end of 1600 at
					// second 1450 returns 150.
					return this.timestate[i].endTime - ServerTimeKit.getCurrentSecond();
				}
			}
		}
		return 0;
	}

	public struct timeState
	{
		public int startTime;

		public int durTime;

		public int endTime;
	}
}
