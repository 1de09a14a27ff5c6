/// <summary>
/// Loads the "worldBoss" config through the base class's readConfig and exposes its entries as
/// typed properties, each keyed by one of the sid constants above. The open time, death display and
/// award entries are read as column 1 text and parsed, while the info and screen entries come back
/// as whole samples.
/// </summary>
public class WorldBossConfigManager : SampleConfigManager {
    public const int INFO = 1;
    public const int AWARD = 2;
    public const int OPEN_TIME = 3;
    public const int SCREEN_INFO = 4;
    public const int SHOW_WIN = 5;

    // ------------------------------------------------------
    static WorldBossConfigManager instance;
    public  WorldBossConfigManager() {      
        readConfig("worldBoss");
    }
    public static WorldBossConfigManager Instance {
        get {
            // The single instance is created on first access, so the config is read then and
            // reused afterwards.
            if (instance == null) {
                instance = new WorldBossConfigManager();
            }
            return instance;
        }
    }

    // ------------------------------------------------------
    public int WorldBossOpenTime {
        get { return StringKit.toInt(this.getColStr(OPEN_TIME, 1)); }
    }
    public string[] WorldBossDeadShowWin {
        get { return this.getColStr(SHOW_WIN, 1).Split(','); }
    }
    public WorldBossScreenSample WorldBossScreenInfo {
        get { return this.getSampleBySid<WorldBossScreenSample>(SCREEN_INFO); }
    }
    public WorldBossSample WorldBossInfo {
        get { return this.getSampleBySid<WorldBossSample>(INFO); }
    }
    public PrizeSample[] WorldBossAward {
        get {
            string awardStr = this.getColStr(AWARD, 1);
            // Award text holds '#'-separated entries, each turned into a PrizeSample by splitting
            // on ','; "x,1#y,2" gives two samples.
            string[] prizeStrs = awardStr.Split('#');
            PrizeSample[] worldBossAward = new PrizeSample[prizeStrs.Length];
            for (int i = 0; i < prizeStrs.Length ; i++) {
                string str = prizeStrs [i];
                worldBossAward[i] = new PrizeSample(str, ',');
            }
            return worldBossAward;
        }
    }
}
