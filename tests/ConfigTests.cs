/*
 * Checks what each config manager parses from its rows: awards, beast evolutions, beast soul
 * settings, a star array and the world boss settings. The managers are shared and keep what they
 * parsed, while the beast soul slot count is worked from UserManager's level at each call, so
 * tests set that level just before asking.
 */
using Xunit;

// The managers are singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ConfigTests
{
    [Fact]
    public void AwardIsTheSecondField()
    {
        Assert.Equal("equip,2001,1#prop,1002,2", AwardManager.Instance.getAwardBySid(2));
    }

    [Fact]
    public void BeastRowsAreParsed()
    {
        BeastEvolve evolve = BeastConfigManager.Instance.getList()[1];
        Assert.Equal(3, BeastConfigManager.Instance.getList().Count);
        Assert.Equal(new[] { 2, 101, 2, 40 }, new[] { evolve.sid, evolve.beastSid, evolve.evolveLevel, evolve.needLevel });
    }

    [Fact]
    public void BeastSoulOperatorRow()
    {
        BeastSoulConfigManager config = BeastSoulConfigManager.Instance;
        UserManager.Instance.self.setUserLevel(30);
        Assert.Equal(2, config.getUsedNumType());
        Assert.Equal(3, config.getOpenBoreTotalNum());
        Assert.Equal(20, config.getOpenBoreLevelByIndex(1));
        Assert.Equal(250, config.getPowerAttrInfo(6));
        Assert.Equal(70, config.getEffectAttrInfo(2, 102));
    }

    [Fact]
    public void OpenSlotsCountTheLevelsReached()
    {
        // Slots open at 10, 20 and 30, as the clamping test reads, so level 25 reaches two and
        // level 9 none.
        UserManager.Instance.self.setUserLevel(25);
        Assert.Equal(2, BeastSoulConfigManager.Instance.getOpenBoreTotalNum());
        UserManager.Instance.self.setUserLevel(9);
        Assert.Equal(0, BeastSoulConfigManager.Instance.getOpenBoreTotalNum());
    }

    [Fact]
    public void SlotIndexClampsAtBothEnds()
    {
        // An index below 0 gives the first slot's level and one past the end the last slot's, with
        // no exception.
        Assert.Equal(10, BeastSoulConfigManager.Instance.getOpenBoreLevelByIndex(-3));
        Assert.Equal(30, BeastSoulConfigManager.Instance.getOpenBoreLevelByIndex(7));
    }

    [Fact]
    public void LevelsAbsentFromTheTableGiveZero()
    {
        // A level with no row gives 0 rather than failing.
        Assert.Equal(0, BeastSoulConfigManager.Instance.getPowerAttrInfo(4));
        Assert.Equal(0, BeastSoulConfigManager.Instance.getEffectAttrInfo(3, 101));
    }

    [Fact]
    public void StarArrayIsParsedOnce()
    {
        GoddessAstrolabeStarArray starArray = GoddessAstrolabeStarArrayManagerment.Instance.getNebulaBySid(2);
        Assert.Equal("Taurus", starArray.name);
        Assert.Equal(new[] { 21, 22, 23, 24 }, starArray.stars);
        // Same proves the second lookup returns the object kept from the first, not a new parse.
        Assert.Same(starArray, GoddessAstrolabeStarArrayManagerment.Instance.getNebulaBySid(2));
    }

    [Fact]
    public void WorldBossSettings()
    {
        WorldBossConfigManager config = WorldBossConfigManager.Instance;
        Assert.Equal(72000, config.WorldBossOpenTime);
        Assert.Equal(new[] { "MainWindow", "WorldBossWindow" }, config.WorldBossDeadShowWin);
        Assert.Equal(640, config.WorldBossScreenInfo.height);
        Assert.Equal(5001, config.WorldBossInfo.bossSid);
        PrizeSample award = config.WorldBossAward[1];
        Assert.Equal(new object[] { "equip", 2001, 1 }, new object[] { award.type, award.pSid, award.num });
    }
}
