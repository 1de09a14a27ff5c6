/// <summary>
/// Lazily creates one shared instance that loads the gm_award config; getAwardBySid splits a sid's
/// sample data on '|' and returns the second field.
/// </summary>
public class AwardManager : SampleConfigManager
{


	private static AwardManager instance;
	
	public AwardManager()
	{
			
		readConfig("gm_award");
	}
	
	public static AwardManager Instance 
	{
		get
		{
			if(instance == null)
			{
				instance = new AwardManager();
			}
			return instance;
		}
	}

	public string getAwardBySid(int sid)
	{
		string str=getSampleDataBySid(sid);
		string[] strArr=str.Split('|');
		return strArr[1];
	}
	
}
