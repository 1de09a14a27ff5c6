/// <summary>
/// An item of the resolve list: a click chooses its goods, all of a prop's count, or drops it.
/// </summary>
public class ResolveEquipItem : ButtonBase
{
    private object goods;

    public void init(object goods, WindowBase win)
    {
        this.goods = goods;
        fatherWindow = win;
        updateLabel();
    }

    public override void DoClickEvent()
    {
        ResolveEquipWindow win = fatherWindow as ResolveEquipWindow;
        Prop prop = goods as Prop;
        if (win.isSelect(goods))
        {
            if (prop == null)
            {
                win.offSelectEquip(goods);
            }
            else
            {
                win.offSelectProp(prop);
            }
        }
        else if (prop == null)
        {
            win.onSelectEquip(goods);
        }
        else
        {
            win.onSelectProp(prop, prop.getNum());
        }
        updateLabel();
    }

    /// <summary>
    /// The name, and when chosen the chosen count of a prop or a mark for an equip.
    /// </summary>
    private void updateLabel()
    {
        ResolveEquipWindow win = fatherWindow as ResolveEquipWindow;
        Prop prop = goods as Prop;
        string text = prop == null ? EquipmentSampleManager.Instance.getEquipSampleBySid((goods as Equip).sid).name : PropSampleManager.Instance.getPropSampleBySid(prop.sid).name;
        if (win.isSelect(goods))
        {
            text += prop == null ? " [v]" : " x" + win.getSelectCount(goods);
        }
        textLabel.text = text;
    }
}
