/*
 * Tests BeastSoulManager's slot, storage, upgrade and attribute logic. Each test logs in anew:
 * StorageManagerment is dropped and refilled with souls, the user's level is set, and the slots go
 * to bytesRead as an ErlArray of index,sid ErlArray pairs. Results are checked as sid lists or as
 * a compact "sid x num @ level" string.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class BeastSoulTests
{
    /// <summary>
    /// Held once for the class: login drops only StorageManagerment, so this one manager takes
    /// every test's slot list through bytesRead.
    /// </summary>
    static BeastSoulManager manager = BeastSoulManager.Instance;

    // A new login: the user's level, the stored souls as sid,count pairs and the slots as index,sid pairs.
    static void login(int level, int[] souls, params int[] slots)
    {
        Fresh.start(typeof(StorageManagerment));
        UserManager.Instance.self.setUserLevel(level);
        for (int i = 0; i < souls.Length; i += 2)
        {
            StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(souls[i], souls[i + 1]));
        }
        // Pairs come from slots.Length / 2, so 0,1,1,0,2,4 gives slot 0 sid 1, slot 1 sid 0 and
        // slot 2 sid 4; a trailing odd number is dropped.
        ErlType[] pairs = new ErlType[slots.Length / 2];
        for (int i = 0; i < pairs.Length; i++)
        {
            pairs[i] = new ErlArray(new ErlType[] { new ErlInt(slots[2 * i]), new ErlInt(slots[2 * i + 1]) });
        }
        manager.bytesRead(new ErlArray(pairs));
    }

    static string taken(List<BeastSoulInfo> infos)
    {
        // Null prints "null" so a missing result differs from an empty one; one entry of sid 1,
        // num 2, level 1 prints "1x2@1".
        return infos == null ? "null" : string.Join(" ", infos.Select(info => info.sid + "x" + info.num + "@" + info.level));
    }

    static int[] sids(System.Collections.ArrayList props)
    {
        return props.Cast<BeastSoulProp>().Select(prop => prop.sid).ToArray();
    }

    [Fact]
    public void SlotsFromTheServerMessage()
    {
        // Sid 0 on slot 1 reads as an empty slot, and index 5 has no slot, so its info is null.
        login(20, new int[0], 0, 1, 1, 0, 2, 4);
        Assert.Equal(4, manager.getBeastSoulBoreInfoByIndex(2).getBeastSoulProp().sid);
        Assert.Null(manager.getBeastSoulBoreInfoByIndex(1).getBeastSoulProp());
        Assert.Null(manager.getBeastSoulBoreInfoByIndex(5));
        Assert.Equal(2, manager.getPutOnBeastSoulTotalNum());
        // Level 20 reaches slot 1's opening level of 20 but not slot 2's of 30.
        Assert.False(manager.isLocked(1));
        Assert.True(manager.isLocked(2));
        BeastSoulProp prop = manager.createProp(new ErlArray(new ErlType[] { new ErlInt(5), new ErlInt(3) }));
        Assert.Equal(new[] { 5, 3, 2 }, new[] { prop.sid, prop.getNum(), prop.getLevel() });
        manager.setActiveBoreInfo(2);
        Assert.Equal(2, manager.getActiveBoreIndex());
        manager.clearActiveBoreIndex();
        Assert.Equal(-1, manager.getActiveBoreIndex());
    }

    [Fact]
    public void StorageChecksKeepThePerTypeCap()
    {
        // Two wolf souls (type 101) are on: the cap of 2 leaves only the stored tiger souls.
        login(30, new[] { 4, 2, 3, 1, 5, 1, 2, 1 }, 0, 1, 1, 2, 2, 0);
        Assert.True(manager.checkPutOnBeastSoulInSrorage());
        Assert.Equal(new[] { 5, 4 }, sids(manager.getCanUseBeastPropByStorage(null)));
        // Replacing a wolf soul frees one place of its type.
        Assert.Equal(new[] { 3, 5, 2, 4 }, sids(manager.getCanUseBeastPropByStorage(manager.createProp(1))));
        Assert.True(manager.isHasBatterTypeProp(manager.createProp(2)));
        Assert.False(manager.isHasBatterTypeProp(manager.createProp(3)));
        // Every open slot is taken.
        login(20, new[] { 4, 2 }, 0, 1, 1, 2);
        Assert.False(manager.checkPutOnBeastSoulInSrorage());
    }

    [Fact]
    public void UpgradeMaterialsFromStorage()
    {
        login(30, new[] { 2, 3, 1, 3, 4, 1 }, 0, 2);
        // Half of the next level's 100 exp beyond the soul's own 40: all three of sid 1, two of sid 2.
        Assert.Equal("1x3@1 2x2@2", taken(manager.checkBeastSoulPowerInSrorage(manager.createProp(2))));
        // Half of 40 with no exp of its own: two of the three.
        Assert.Equal("1x2@1", taken(manager.checkBeastSoulPowerByEquip(manager.createProp(1))));
        Assert.True(manager.checkPutOnBeastSoulPowerInSrorage());
    }

    [Fact]
    public void NeedInfosStopAtHalfOrGiveNull()
    {
        login(30, new[] { 1, 2 }, 0, 3);
        Assert.Equal("1x2@1", taken(manager.checkBeastSoulPowerByEquip(manager.createProp(1))));
        // Two stored souls of sid 1 cannot reach the half, so the result is null rather than a
        // partial list.
        Assert.Equal("null", taken(manager.checkBeastSoulPowerInSrorage(manager.createProp(2))));
        Assert.Equal("null", taken(manager.checkBeastSoulPowerInSrorage(manager.createProp(3))));
        Assert.False(manager.checkPutOnBeastSoulPowerInSrorage());
    }

    [Fact]
    public void AttributeTotals()
    {
        login(30, new int[0], 0, 1, 1, 5, 2, 2);
        // Levels add as 1 + 2 + 2: sids 1 and 2 stand at levels 1 and 2, as the upgrade test
        // prints, and sid 5 at 2, as createProp gave.
        Assert.Equal(5, manager.getUsedBeastSoulTotalLevel());
        Assert.Equal(new Dictionary<int, int> { { 101, 2 }, { 102, 1 } }, manager.getUsedNumDicByType());
        Assert.Equal(250, manager.getAttrInfoByPower(6));
        Assert.Equal(70, manager.getAttrInfoByEffect(2, 102));
        Assert.Equal(new[] { 130, 70, 0, 0, 0 }, manager.getAttrEffectValues());
        // The first three effect values land on hp, attack and defecse in that order.
        CardBaseAttribute attribute = manager.getAttrEffectAttribute();
        Assert.Equal(new[] { 130, 70, 0 }, new[] { attribute.hp, attribute.attack, attribute.defecse });
    }
}
