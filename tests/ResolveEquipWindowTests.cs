/*
 * Drives ResolveEquipWindow through the stubbed scene as the game would. open clears the scene and
 * the shared managers, stocks storage with equips and props picked to hit each filter of the list,
 * opens the window through UiManager with a callback that picks the tab, and then sends Start.
 * Clicks are OnClick messages sent to GameObjects, and the tests read the list items' labels, the
 * four return counts and any MessageWindow left in the scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResolveEquipWindowTests
{
    ResolveEquipWindow window;

    // A new login with equips and props of each kind the list hides or keeps, then the window
    // opened as the game opens it, on that tab, and started as Unity starts it.
    void open(int tab, int guideSid = 0)
    {
        // Windows of the previous test are destroyed first, so Find and the dialog lookup do not
        // meet them.
        foreach (GameObject gameObject in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        // UiManager is dropped too, so its next Instance builds a fresh background window.
        Fresh.start(typeof(StorageManagerment), typeof(UiManager), typeof(GuideManager), typeof(AudioManager));
        // uid 11 to 19: plain, levelled and refined, rare, quality 2, state 0x01, state 0x04,
        // no resolve results, material to eat, a returned equip of quality 1.
        int[][] equips = { new[] { 1001, 1, 0, 0 }, new[] { 1001, 5, 0, 2 }, new[] { 1003, 1, 0, 0 }, new[] { 1002, 1, 0, 0 }, new[] { 1001, 1, 1, 0 }, new[] { 1001, 1, 4, 0 }, new[] { 1004, 1, 0, 0 }, new[] { 1005, 1, 0, 0 }, new[] { 3001, 1, 0, 0 } };
        for (int i = 0; i < equips.Length; i++)
        {
            StorageManagerment.Instance.addEquip(new Equip((11 + i).ToString(), equips[i][0], equips[i][1], equips[i][2], equips[i][3]));
        }
        // not scrap, scrap kept, scrap of quality 2, scrap with no resolve results, not scrap
        int[] props = { 4001, 5, 4101, 6, 4102, 2, 4103, 1, 4201, 4 };
        for (int i = 0; i < props.Length; i += 2)
        {
            StorageManagerment.Instance.addProp(new Prop(props[i], props[i + 1]));
        }
        GuideManager.Instance.guideSid = guideSid;
        // The callback runs once the view is built and its OnEnable sent, so Initialize picks the
        // tab before Start; the stubs never send Start themselves, hence the message below.
        UiManager.Instance.openWindow<ResolveEquipWindow>((win) =>
        {
            win.Initialize(tab);
            window = win;
        });
        window.gameObject.SendMessage("Start");
    }

    static void click(Component component)
    {
        component.gameObject.SendMessage("OnClick");
    }

    void clickItem(int index)
    {
        // Items are cardContent's children in list order; on tab 0 index 0 is the rare uid 13 and
        // indexes 1 and 2 are uids 11 and 12.
        window.cardContent.transform.GetChild(index).gameObject.SendMessage("OnClick");
    }

    string[] items()
    {
        Transform content = window.cardContent.transform;
        return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).gameObject.GetComponent<UILabel>().text).ToArray();
    }

    string[] counts()
    {
        return new[] { window.propCount1.text, window.propCount2.text, window.propCount3.text, window.propCount4.text };
    }

    static MessageWindow dialog()
    {
        // SingleOrDefault gives null with no dialog open and throws if two are, so a dialog left
        // open would fail the next lookup.
        return UnityEngine.Object.FindObjectsOfType<MessageWindow>().SingleOrDefault();
    }

    static bool stored(string uid)
    {
        return StorageManagerment.Instance.getEquipStorage().goods.Cast<Equip>().Any(equip => equip.uid == uid);
    }

    [Fact]
    public void OpenLoadsIconsAndTheChosenTab()
    {
        open(1);
        Assert.Equal("texture/backGround/ChouJiang_BeiJing", UiManager.Instance.backGroundWindow.background.mainTexture.name);
        Assert.Equal(new[] { "texture/icon/icon_501", "texture/icon/icon_601", "texture/icon/icon_502", "texture/icon/icon_503" }, new[] { window.propTex1, window.propTex2, window.propTex3, window.propTex4 }.Select(tex => tex.mainTexture.name));
        Assert.Equal(new[] { "Sword Scrap" }, items());
        // Counts show a plain white number; a choice appends what it would add in red.
        Assert.Equal(new[] { "[FFFFFF]1", "[FFFFFF]5", "[FFFFFF]0", "[FFFFFF]0" }, counts());
        Assert.False(MaskWindow.isLocked);
    }

    [Fact]
    public void ViewBindsByNameArrayAndPrefab()
    {
        open(0);
        Assert.Equal(new[] { "buttonEquip", "buttonScrap" }, window.tapBase.tapButtonList.Select(tab => tab.gameObject.name));
        Assert.Same(window, window.tapBase.fatherWindow);
        Assert.Equal("UI/ResolveEquipItem", window.cardContent.itemPrefab.name);
        // Resources.Load takes the prefab out of the scene, so Find cannot see it.
        Assert.Null(GameObject.Find("UI/ResolveEquipItem"));
    }

    [Fact]
    public void TabsListWhatTheFiltersKeep()
    {
        open(0);
        // Tab 0 keeps 3 of the 9 equips: quality 2, both states, no results, eat material and the
        // returned one are left out. Tab 1 keeps 1 of the 5 props, 4101.
        Assert.Equal(new[] { "Silver Helm", "Iron Sword", "Iron Sword" }, items());
        click(window.tapBase.tapButtonList[1]);
        Assert.Equal(new[] { "Sword Scrap" }, items());
        click(window.tapBase.tapButtonList[0]);
        Assert.Equal(3, items().Length);
    }

    [Fact]
    public void SelectionShowsTheReturns()
    {
        open(0);
        // Nothing is chosen: the resolve button takes no click.
        click(window.buttonSell);
        Assert.Null(dialog());
        clickItem(1);
        Assert.Equal("Iron Sword [v]", items()[1]);
        Assert.Equal(new[] { "[FFFFFF]1+[FF0000]2[-]", "[FFFFFF]5+[FF0000]1[-]", "[FFFFFF]0", "[FFFFFF]0" }, counts());
        clickItem(1);
        Assert.Equal("Iron Sword", items()[1]);
        Assert.Equal("[FFFFFF]1", counts()[0]);
        click(window.tapBase.tapButtonList[1]);
        clickItem(0);
        // A scrap is chosen as its whole stack of 6, adding 6 × 1 and 6 × 2 to the first two
        // counts.
        Assert.Equal("Sword Scrap x6", items()[0]);
        Assert.Equal(new[] { "[FFFFFF]1+[FF0000]6[-]", "[FFFFFF]5+[FF0000]12[-]" }, counts().Take(2));
    }

    [Fact]
    public void PlainPickResolvesAtOnce()
    {
        open(0);
        clickItem(1);
        click(window.buttonSell);
        Assert.False(stored("11"));
        // A plain pick asks nothing first: the equip leaves storage and the result dialog lists
        // each return, tab-separated.
        Assert.Equal("Resolved:\tReturn Gem [FF0000]2[-]\tReturn Dust [FF0000]1[-]", dialog().content.text);
        Assert.Equal("audio/600047", AudioManager.Instance.audioSource.clip.name);
        Assert.True(AudioManager.Instance.audioSource.isPlaying);
        click(dialog().button1);
        Assert.Null(dialog());
        Assert.Equal(new[] { "Silver Helm", "Iron Sword" }, items());
        Assert.Equal("[FFFFFF]1", counts()[0]);
    }

    [Fact]
    public void ValuablePickAsksFirst()
    {
        open(0);
        clickItem(0);
        click(window.buttonSell);
        // A rare pick asks first, in a left-aligned dialog; button1 cancels and keeps uid 13,
        // button2 goes on to resolve.
        Assert.Equal("\n\nA rare equip is chosen\nResolve them anyway?", dialog().content.text);
        Assert.Equal(UIWidget.Pivot.Left, dialog().content.pivot);
        Assert.Equal(NGUIText.Alignment.Left, dialog().content.alignment);
        click(dialog().button1);
        Assert.True(stored("13"));
        Assert.Null(dialog());
        click(window.buttonSell);
        click(dialog().button2);
        Assert.False(stored("13"));
        Assert.StartsWith("Resolved:", dialog().content.text);
    }

    [Fact]
    public void FullEquipStorage()
    {
        // Six returned equips: more than the equip and temp storages hold free (3 and 2).
        open(1);
        clickItem(0);
        click(window.buttonSell);
        Assert.Equal("The equip storage is full", dialog().content.text);
        // Refused before anything is spent: the stack of 4101 still holds all 6.
        Assert.Equal(6, StorageManagerment.Instance.getProp(4101).getNum());
        // Four returned equips: temp storage covers what the equip storage cannot, after a warning.
        open(0);
        clickItem(1);
        clickItem(2);
        click(window.buttonSell);
        Assert.StartsWith("The equip storage is full: what does not fit goes to temp storage\n", dialog().content.text);
        // button2 accepts the warning, and both chosen equips leave storage.
        click(dialog().button2);
        Assert.False(stored("11") || stored("12"));
    }

    [Fact]
    public void NetResumeDropsTheChoice()
    {
        open(0);
        clickItem(1);
        window.OnNetResume();
        // OnNetResume drops the choice: the list is unmarked, the count has no red part and the
        // resolve button ignores clicks.
        Assert.Equal(new[] { "Silver Helm", "Iron Sword", "Iron Sword" }, items());
        Assert.Equal("[FFFFFF]1", counts()[0]);
        click(window.buttonSell);
        Assert.Null(dialog());
    }

    [Fact]
    public void CloseFinishesOrMovesTheGuideOn()
    {
        open(0, 201007000);
        click(GameObject.Find("close").GetComponent<ButtonBase>());
        // With guide 201007000, the first close moves the guide to 201008000 and opens MainWindow
        // while the resolve window stays.
        Assert.Equal(201008000, GuideManager.Instance.guideSid);
        Assert.NotNull(GameObject.Find("MainWindow"));
        Assert.NotNull(GameObject.Find("ResolveEquipWindow"));
        // MainWindow gets its Start by hand too; the second close then removes the resolve window
        // from the scene.
        GameObject.Find("MainWindow").SendMessage("Start");
        click(GameObject.Find("close").GetComponent<ButtonBase>());
        Assert.Null(GameObject.Find("ResolveEquipWindow"));
    }
}
