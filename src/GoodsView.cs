/// <summary>
/// The icon of one goods.
/// </summary>
public class GoodsView : MonoBase
{
    public ICONTYPE iconTypes;
    public WindowBase fatherWindow;
    public UITexture icon;

    public void init(BeastSoulProp beastSoulProp)
    {
        ResourcesManager.Instance.LoadAssetBundleTexture("texture/icon/icon_" + beastSoulProp.getIconId(), icon);
    }
}
