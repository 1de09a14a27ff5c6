/*
 * Singleton that reads the "starc" config once and serves GoddessAstrolabeStarArray samples by
 * sid, creating any missing sid before lookup.
 */
using UnityEngine;

public class GoddessAstrolabeStarArrayManagerment : SampleConfigManager {
    static GoddessAstrolabeStarArrayManagerment instance;

    public GoddessAstrolabeStarArrayManagerment() {
        readConfig("starc");
    }

    public static GoddessAstrolabeStarArrayManagerment Instance {
        get {
            // Built on first access, so the config is read only when the manager is first used.
            if (instance == null) {
                instance = new GoddessAstrolabeStarArrayManagerment();
            }
            return instance;
        }
    }

    public GoddessAstrolabeStarArray getNebulaBySid(int sid) {
        if (!isSampleExist(sid)) {
            createSample(sid);
        }
        // The as cast yields null, not an exception, if the stored sample has another type.
        return samples[sid] as GoddessAstrolabeStarArray;
    }


    public override void parseSample(int sid) {
        GoddessAstrolabeStarArray temp = new GoddessAstrolabeStarArray();
        string src = getSampleDataBySid(sid);
        temp.parse(sid, src);
        samples.Add(sid, temp);
    }

}
