/*
 * Fills one beast soul store entry. init stores the prop, the button state and the parent window,
 * then calls UpdateUI. UpdateUI writes the quality-coloured name, the description and a hint label
 * chosen by whether the prop is at max level, then refreshes the goods icon and the button. It
 * does nothing while no prop is set, so init must run first.
 */
using UnityEngine;

public class BeastSoulStoreItem : MonoBase
{
    /// <summary>
    /// 道具显示
    /// </summary>
    public GameObject goodsViewPrefab;
    public GameObject goodsViewPoint;

    /// <summary>
    /// 按钮
    /// </summary>
    public BeastSoulStoreButton beastSoulStoreButton;

    /// <summary>
    /// 名称Lb
    /// </summary>
    public UILabel beastName;
    /// <summary>
    /// 描述Lb
    /// </summary>
    public UILabel beastAttrDesc;
    /// <summary>
    /// 升级材料limmit Lb
    /// </summary>
    public UILabel descLabel;


    WindowBase fatherWindow;
    BeastSoulProp beastSoulProp;
    BeastSoulStoreButton.ButtonStateType chooseStateType;

    public void init(BeastSoulProp beastSoulProp, BeastSoulStoreButton.ButtonStateType stateType, WindowBase win)
    {
        this.beastSoulProp = beastSoulProp;
        this.chooseStateType = stateType;
        fatherWindow = win;
        UpdateUI();
    }

    public void UpdateUI()
    {
        // Returns without touching any label, icon or button when no prop is set, so whatever they
        // showed before stays visible.
        if (beastSoulProp == null) return;
        // The colour prefix for the prop's quality id is put in front of the name text.
        beastName.text = QualityManagerment.getQualityColor(beastSoulProp.getQualityId()) + beastSoulProp.getName();

        beastAttrDesc.text = beastSoulProp.getDescribe();
        if (beastSoulProp.isMaxLevel())
        {
            descLabel.text = LanguageConfigManager.Instance.getLanguage("BeastSoulWindow_beastSoul018");
        }
        else
        {
            descLabel.text = LanguageConfigManager.Instance.getLanguage("beastSoulWindow_beastSoul010");
        }
        UpdateGoodsView();
        UpdateButton();
    }

    /// <summary>
    /// 道具
    /// </summary>
    public void UpdateGoodsView()
    {
        GameObject go;
        // Reuses the first child under the point if there is one, so repeated refreshes don't
        // stack icons; only an empty point gets a new prefab instance.
        if (goodsViewPoint.transform.childCount > 0)
        {
            go = goodsViewPoint.transform.GetChild(0).gameObject;
        }
        else
        {
            go = NGUITools.AddChild(goodsViewPoint, goodsViewPrefab);
        }
        GoodsView goodsView = go.GetComponent<GoodsView>();
        goodsView.iconTypes = ICONTYPE.BEASTSOULSTORE;
        goodsView.fatherWindow = fatherWindow;
        goodsView.init(beastSoulProp);
    }

    public void UpdateButton()
    {
        beastSoulStoreButton.UpdateBeastSoul(beastSoulProp, chooseStateType);
        beastSoulStoreButton.fatherWindow = fatherWindow;
    }
}
