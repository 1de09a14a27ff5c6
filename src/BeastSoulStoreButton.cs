/// <summary>
/// The button of a stored soul, which puts it on an empty slot or in place of the active slot's soul.
/// </summary>
public class BeastSoulStoreButton : ButtonBase
{
    public enum ButtonStateType
    {
        PutOn,
        Replace,
    }

    public BeastSoulProp beastSoulProp;
    public ButtonStateType stateType;

    public void UpdateBeastSoul(BeastSoulProp beastSoulProp, ButtonStateType stateType)
    {
        this.beastSoulProp = beastSoulProp;
        this.stateType = stateType;
        textLabel.text = LanguageConfigManager.Instance.getLanguage(stateType == ButtonStateType.PutOn ? "beastSoulStore_putOn" : "beastSoulStore_replace");
    }
}
