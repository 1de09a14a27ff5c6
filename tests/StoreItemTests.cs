/*
 * Checks that a store item prefab loaded from Resources fills its name, attribute text,
 * description, icon and button caption from a soul prop and its window. It also checks that a
 * second init on the same item updates the icon child already under goodsViewPoint instead of
 * adding another. A second test checks that a button passes OnClick on to its father window and
 * passes nothing while it is disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StoreItemTests
{
    /// <summary>
    /// Records the name of each GameObject handed to buttonEventBase, so a test can see which
    /// clicks reached the window and in what order.
    /// </summary>
    class ClickedWindow : WindowBase
    {
        public List<string> clicks = new List<string>();

        public override void buttonEventBase(GameObject gameObj)
        {
            clicks.Add(gameObj.name);
        }
    }

    [Fact]
    public void StoreItemShowsAStoredSoul()
    {
        BeastSoulStoreItem item = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI/BeastSoulStoreItem")).GetComponent<BeastSoulStoreItem>();
        WindowBase window = new GameObject("window").AddComponent<WindowBase>();
        item.init(new BeastSoulProp(2, 1), BeastSoulStoreButton.ButtonStateType.PutOn, window);
        Assert.Equal("[00A0FF]Wolf Soul", item.beastName.text);
        Assert.Equal("Raises hp", item.beastAttrDesc.text);
        Assert.Equal("Grows with stored souls of its type", item.descLabel.text);
        // The icon is the first child of goodsViewPoint; it is kept so that after the second init
        // the same object can be checked.
        GoodsView goodsView = item.goodsViewPoint.transform.GetChild(0).gameObject.GetComponent<GoodsView>();
        Assert.Equal("texture/icon/icon_301", goodsView.icon.mainTexture.name);
        Assert.Equal(ICONTYPE.BEASTSOULSTORE, goodsView.iconTypes);
        Assert.Same(window, goodsView.fatherWindow);
        Assert.Equal("Put on", item.beastSoulStoreButton.textLabel.text);
        Assert.Same(window, item.beastSoulStoreButton.fatherWindow);

        // A soul at the top level, in the same item: the GoodsView is reused.
        item.init(new BeastSoulProp(6, 1), BeastSoulStoreButton.ButtonStateType.Replace, window);
        Assert.Equal("[C000FF]Tiger Soul", item.beastName.text);
        Assert.Equal("At the top level: it grows no more", item.descLabel.text);
        Assert.Equal(1, item.goodsViewPoint.transform.childCount);
        Assert.Equal("texture/icon/icon_302", goodsView.icon.mainTexture.name);
        Assert.Equal("Replace", item.beastSoulStoreButton.textLabel.text);
    }

    [Fact]
    public void ButtonClickReachesItsWindowUnlessDisabled()
    {
        ClickedWindow window = new GameObject("window").AddComponent<ClickedWindow>();
        GameObject gameObject = new GameObject("okButton");
        ButtonBase button = gameObject.AddComponent<ButtonBase>();
        button.fatherWindow = window;
        // SendMessage calls OnClick by name on the components of the object, as a real click
        // would.
        gameObject.SendMessage("OnClick");
        button.disableButton(true);
        gameObject.SendMessage("OnClick");
        button.disableButton(false);
        gameObject.SendMessage("OnClick");
        // Only two entries are expected because the click sent while the button was disabled must
        // not reach the window.
        Assert.Equal(new[] { "okButton", "okButton" }, window.clicks);
    }
}
