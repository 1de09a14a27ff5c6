/*
 * Lists stored equipment (tab 0) or equipment-scrap props (tab 1) that can be resolved, and lets
 * the player build a selection in selectList. Every selection change rebuilds the expected totals
 * of four reward items and shows them beside the owned counts. The four reward sids are read from
 * config in begin, before the first list load, because updateInfo matches resolve results against
 * them. The resolve button checks equipment storage and gathers warnings, asks for confirmation
 * when needed, and sends the selection through ResolveGoodsFPort. After the reply it shows the
 * gains and resets the selection and list through messageBack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResolveEquipWindow : WindowBase
{
    /// <summary>
    /// Receives showList after filtering; reLoad is called each time the tab's list is rebuilt.
    /// </summary>
    public ResolveEquipContent cardContent;
    /// <summary>
    /// Disabled while selectList is empty and enabled once it holds at least one entry, through
    /// changeButton.
    /// </summary>
    public ButtonBase buttonSell;
    /// <summary>
    /// The four texture/label pairs are reward slots; slots 1, 3 and 4 show equipment icons and
    /// slot 2 shows a prop icon.
    /// </summary>
    public UITexture propTex1;
    public UILabel propCount1;
    public UITexture propTex2;
    public UILabel propCount2;
    public UITexture propTex3;
    public UILabel propCount3;
    public UITexture propTex4;
    public UILabel propCount4;
	public TapContentBase tapBase;

    /// <summary>
    /// allList is the sorted storage list of the current tab; showList is the filtered copy that is
    /// actually displayed.
    /// </summary>
    private System.Collections.ArrayList allList;
    private System.Collections.ArrayList showList;
    /// <summary>
    /// Holds Equip objects as passed in, matched by uid, and separate Prop objects built from a sid
    /// and the chosen quantity.
    /// </summary>
    private System.Collections.ArrayList selectList = new System.Collections.ArrayList(); //选中的列表(精简逻辑)

    /// <summary>
    /// Expected reward totals for the four slots; updateInfo zeroes them and sums them again from
    /// selectList on every change.
    /// </summary>
    private long getBackPropCount1=0;
    private int getBackPropCount2=0;
    private long getBackPropCount3 = 0;
    private long getBackPropCount4 = 0;

    /// <summary>
    /// Reward sids taken from config row 23 in begin; they stay 0 until begin runs.
    /// </summary>
    private int equipSid1 = 0;
    private int equipSid3 = 0;
    private int equipSid4 = 0;
    private int propSid2 = 0;

    /// <summary>
    /// 0 selects the equipment tab and 1 the scrap tab; it chooses both the sort key and the
    /// storage source in updataContent.
    /// </summary>
    private int tapIndex = 0;

	public ResolveEquipWindow():base(){

	}

    protected override void DoEnable()
    {
        base.DoEnable();
        UiManager.Instance.backGroundWindow.switchBackGround("ChouJiang_BeiJing");
    }

    /// <summary>
    /// After a network resume the selection is dropped, and the list and reward labels are rebuilt
    /// from current storage.
    /// </summary>
    public override void OnNetResume()
    {
        base.OnNetResume();
        getBackPropCount1 = 0;
        getBackPropCount2 = 0;
        getBackPropCount3 = 0;
        getBackPropCount4 = 0;
        buttonSell.disableButton(true);
        selectList.Clear();
        updataContent();
        updateInfo();
    }

    /// <summary>
    /// Only stores the index; the tab is applied later when begin calls initTap.
    /// </summary>
    public void Initialize(int i)
    {
        this.tapIndex = i;
    }

    private void initTap(int index)
    {
       
			// The index is used directly on tapButtonList, so it must be a valid position in that
			// list.
			tapBase.changeTapPage(tapBase.tapButtonList [index]);
    }

    public override void tapButtonEventBase(GameObject gameObj, bool enable)
    {
        base.buttonEventBase(gameObj);
        // Changing tab sets tapIndex and calls messageBack, which clears the selection and reloads
        // the list, so picks never carry over between tabs.
        if (gameObj.name == "buttonEquip" && enable)
        {
            tapIndex = 0;
            messageBack(null);
        }
        else if (gameObj.name == "buttonScrap" && enable)
        {
            tapIndex = 1;
            messageBack(null);
        }

    }

    protected override void begin()
    {
        base.begin();
        // Columns 3, 4, 5 and 6 give equipSid1, propSid2, equipSid3 and equipSid4.
        equipSid1 = StringKit.toInt(CommonConfigManager.Instance.getColStr(23, 3));
        equipSid3 = StringKit.toInt(CommonConfigManager.Instance.getColStr(23, 5));
        equipSid4 = StringKit.toInt(CommonConfigManager.Instance.getColStr(23, 6));
        propSid2 = StringKit.toInt(CommonConfigManager.Instance.getColStr(23, 4));


        // The created equipment is used only for its icon id; if creation returns null, that
        // slot's texture is left unchanged.
        Equip temp = EquipManagerment.Instance.createEquip(equipSid1);
        if (temp != null)
        {
            ResourcesManager.Instance.LoadAssetBundleTexture("texture/icon/icon_" + temp.getIconId(), propTex1);
        }

        temp = EquipManagerment.Instance.createEquip(equipSid3);
        if (temp != null)
        {
            ResourcesManager.Instance.LoadAssetBundleTexture("texture/icon/icon_" + temp.getIconId(), propTex3);
        }

        temp = EquipManagerment.Instance.createEquip(equipSid4);
        if (temp != null)
        {
            ResourcesManager.Instance.LoadAssetBundleTexture("texture/icon/icon_" + temp.getIconId(), propTex4);
        }

        Prop prop = PropManagerment.Instance.createProp(propSid2);
        if (prop != null)
        {
            ResourcesManager.Instance.LoadAssetBundleTexture("texture/icon/icon_" + prop.getIconId(), propTex2);
        }


        // Runs after the sids are set, so reward matching works from the first list load onward.
        initTap(tapIndex);

        MaskWindow.UnlockUI();

    }

    private void updataContent()
    {
        if (allList != null)
        {
            allList.Clear();
        }
        cardContent.cleanAll();
        SortCondition sc;
        // Both branches clear the sort condition's sift settings, so the whole storage set is
        // sorted and recalculateAllEquip alone decides what shows.
        if (tapIndex == 1)
        {
           
            sc = SortConditionManagerment.Instance.getConditionsByKey(3);
            sc.clearSiftCondition();
            allList = SortManagerment.Instance.propSort(StorageManagerment.Instance.getAllProp(), sc);
			
        }
        else
        {
           
            sc = SortConditionManagerment.Instance.getConditionsByKey(2);
            sc.clearSiftCondition();
            allList = SortManagerment.Instance.equipSort(StorageManagerment.Instance.getAllEquipByNotToEat(), sc);
           
        }

        // showList must be rebuilt before reLoad, because reLoad displays it.
        recalculateAllEquip(allList);
        cardContent.reLoad(showList);

    }

    //查看从allEquip中过滤后得到的视图数据
    public void recalculateAllEquip(ArrayList list)
    {
        // Items are copied into a new list so that removals here leave allList untouched.
        showList = new ArrayList();
        foreach (object obj in list)
        {
            showList.Add(obj);
        }

        Equip tempE = null;
        Prop temp = null;
        // Each removal steps i back by one, so the element that slides into index i is still
        // checked.
        for (int i = 0; i < showList.Count; i++)
        {
            if (showList[i] is Equip)
            {
                tempE = showList[i] as Equip;
                // Equipment is dropped if state bit 0x01 is set, quality id is below 3, bit 0x04
                // is set, it has no resolve results, or isToEat reports it for type 2. For
                // example, state 5 contains bit 0x01 and is dropped at the first test.
                if ((tempE.state & 0x01) == 1)
                {
                    showList.Remove(showList[i]); i--;
                }
                else if (tempE.getQualityId() < 3)
                {
                    showList.Remove(showList[i]); i--;
                }
                else if ((tempE.state & 0x04) == 0x04)
                {
                    showList.Remove(showList[i]); i--;
                }
                else if (tempE.getResolveResults() == null)
                {
                    showList.Remove(showList[i]); i--;
                }
				else if(ChooseTypeSampleManager.Instance.isToEat(tempE,2)){
					showList.Remove(showList[i]); i--;
				}
                else
                {
                    
                }
            }
            else if (showList[i] is Prop)
            {
                temp = showList[i] as Prop;
                // A prop stays only if it is equipment scrap, has resolve results and has quality
                // id 3 or higher.
                if (!temp.isEquipScrap())
                {
                    showList.Remove(showList[i]); i--;
                }
                else if (temp.isEquipScrap()&&temp.getResolveResults() == null)
                {
                    showList.Remove(showList[i]); i--;
                }
                else if (temp.getQualityId() < 3)
                {
                    showList.Remove(showList[i]); i--;
                }
                else
                {
                    
                }
            }
        }
    }

    #region 选择manager
    /// <summary>
    /// Adds the object itself, so offSelectEquip must be given that same reference to remove it.
    /// </summary>
    public void onSelectEquip(object obj)
    {

            selectList.Add(obj);

        changeButton();
    }

    public void offSelectEquip(object obj)
    {
        selectList.Remove(obj);
        changeButton();
    }

    /// <summary>
    /// A quantity of 0 changes nothing. If an entry with the same sid exists, its quantity is
    /// replaced, not added to. For example, picking sid 5 with 3 and then with 7 leaves a single
    /// entry of 7. Otherwise a new Prop is added, so the storage object passed in is never
    /// modified.
    /// </summary>
    public void onSelectProp(Prop obj,int num)
    {
        if (num == 0)
            return;
        bool add = true;
        Prop p = null;
        foreach (object o in selectList)
        {
            if (o is Prop)
            {
                #region
                if ((o as Prop).sid == obj.sid)
                {
                    p = o as Prop;
                    p.setNum(num);  
                    add = false;
                    break;
                }
                #endregion
            }
        }
        if (add)
        {
            p = new Prop(obj.sid, num);
            selectList.Add(p);
        }
        changeButton();
    }

    public void offSelectProp(Prop obj)
    {
        // Every entry with the matching sid is removed, with i stepped back after each removal.
        for (int i = 0; i < selectList.Count; i++)
        {
            if (selectList[i] is Prop)
            {
                if ((selectList[i] as Prop).sid == obj.sid)
                {
                    selectList.Remove(selectList[i]);
                    i--;
                }
            }
        }
        changeButton();
    }

    public void changeButton(){
        if(selectList==null||selectList.Count<=0){
            buttonSell.disableButton(true);
        }else{
            buttonSell.disableButton(false);
        }
        // Totals are recomputed after the button state changes, so the labels always follow
        // selectList.
        updateInfo();
    }

    private void updateInfo()
    {
        getBackPropCount1 = 0;
        getBackPropCount2 = 0;
        getBackPropCount3 = 0;
        getBackPropCount4 = 0;

        // Equipment adds each result's num once, while props multiply it by the chosen quantity.
        // For example, a prop yielding 2 of propSid2, selected 3 times, adds 6 to
        // getBackPropCount2. Results with any other sid are ignored, and the else-if chain counts
        // each result in at most one slot.
        for (int i = 0; i < selectList.Count; i++)
        {
            if (selectList[i] is Equip)
            {
                Equip tempE = selectList[i] as Equip;
                PrizeSample[] prizeSampleArray = tempE.getResolveResults();
                if (prizeSampleArray != null)
                {
                    for (int j = 0; j < prizeSampleArray.Length; j++)
                    {
                        if (prizeSampleArray[j].pSid == equipSid1)
                        {
                            getBackPropCount1 += prizeSampleArray[j].num;
                        }
                        else if (prizeSampleArray[j].pSid == propSid2)
                        {
                            getBackPropCount2 += prizeSampleArray[j].num;
                        }
                        else if (prizeSampleArray[j].pSid == equipSid3)
                        {
                            getBackPropCount3 += prizeSampleArray[j].num;
                        }
                        else if (prizeSampleArray[j].pSid == equipSid4)
                        {
                            getBackPropCount4 += prizeSampleArray[j].num;
                        }
                    }
                }
            }
            else if (selectList[i] is Prop)
            {
                Prop tempP = selectList[i] as Prop;
                PrizeSample[] prizeSampleArray = tempP.getResolveResults();
                if (prizeSampleArray != null)
                {
                    for (int j = 0; j < prizeSampleArray.Length; j++)
                    {
                        if (prizeSampleArray[j].pSid == equipSid1)
                        {
                            getBackPropCount1 += prizeSampleArray[j].num * tempP.getNum();
                        }
                        else if (prizeSampleArray[j].pSid == propSid2)
                        {
                            getBackPropCount2 += prizeSampleArray[j].num * tempP.getNum();
                        }
                        else if (prizeSampleArray[j].pSid == equipSid3)
                        {
                            getBackPropCount3 += prizeSampleArray[j].num * tempP.getNum();
                        }
                        else if (prizeSampleArray[j].pSid == equipSid4)
                        {
                            getBackPropCount4 += prizeSampleArray[j].num * tempP.getNum();
                        }
                    }
                }
            }
        }

        updateGetBackPropInfo();
    }

    private void updateGetBackPropInfo()
    {
        // The equipment slots count stored pieces with that sid, while the prop slot uses the
        // stack count of that prop.
        int ownCount1 = 0;
        if (StorageManagerment.Instance.getAllEquipBySid(equipSid1) != null)
        {
            ownCount1 = StorageManagerment.Instance.getAllEquipBySid(equipSid1).Count;
        }
        if (getBackPropCount1 == 0)
        {
            propCount1.text = "[FFFFFF]" + ownCount1;
        }
        else
        {
            // Uses NGUI colour tags. For example, owning 4 with 2 to gain gives
            // "[FFFFFF]4+[FF0000]2[-]", the gain shown in red after a plus sign.
            propCount1.text = "[FFFFFF]" + ownCount1 + "+[FF0000]" + getBackPropCount1 + "[-]";
        }

        int ownCount2 = 0;
        if (StorageManagerment.Instance.getProp(propSid2) != null)
        {
            ownCount2 = StorageManagerment.Instance.getProp(propSid2).getNum();
        }
        if (getBackPropCount2 == 0)
        {
            propCount2.text = "[FFFFFF]" + ownCount2;
        }
        else
        {
            propCount2.text = "[FFFFFF]" + ownCount2 + "+[FF0000]" + getBackPropCount2 + "[-]";
        }

        int ownCount3 = 0;
        if (StorageManagerment.Instance.getAllEquipBySid(equipSid3) != null)
        {
            ownCount3 = StorageManagerment.Instance.getAllEquipBySid(equipSid3).Count;
        }
        if (getBackPropCount3 == 0)
        {
            propCount3.text = "[FFFFFF]" + ownCount3;
        }
        else
        {
            propCount3.text = "[FFFFFF]" + ownCount3 + "+[FF0000]" + getBackPropCount3 + "[-]";
        }

        int ownCount4 = 0;
        if (StorageManagerment.Instance.getAllEquipBySid(equipSid4) != null)
        {
            ownCount4 = StorageManagerment.Instance.getAllEquipBySid(equipSid4).Count;
        }
        if (getBackPropCount4 == 0)
        {
            propCount4.text = "[FFFFFF]" + ownCount4;
        }
        else
        {
            propCount4.text = "[FFFFFF]" + ownCount4 + "+[FF0000]" + getBackPropCount4 + "[-]";
        }
    }

    public int getSelectCount(object obj)
    {
        // Only props are matched, by sid, and their chosen quantity is returned; equipment and
        // unselected props give 0.
        for (int i = 0; i < selectList.Count; i++)
        {
            if (obj is Prop)
            {
                if ((selectList[i] is Prop) && ((obj as Prop).sid == (selectList[i] as Prop).sid))
                {
                    return (selectList[i] as Prop).getNum();
                }
            }
        }
        return 0;
    }



    /// <summary>
    /// 列表中是否存在该物件
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public bool isSelect(object obj)
    {
        // Props match by sid and equipment by uid, so a different Prop object with the same sid
        // still counts as selected.
        for (int i = 0; i < selectList.Count; i++)
        {
            if (obj is Prop)
            {
                if ((selectList[i] is Prop) && ((obj as Prop).sid == (selectList[i] as Prop).sid))
                {
                    return true;
                }
            }
            else if (obj is Equip)
            {
                if ((selectList[i] is Equip) && ((obj as Equip).uid == (selectList[i] as Equip).uid))
                {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

    public override void buttonEventBase(GameObject gameObj)
    {
        base.buttonEventBase(gameObj);
        if (gameObj.name == "resolveBtn")
        {
            StorageManagerment ms = StorageManagerment.Instance;
            string temp = string.Empty;
            // Only the equipment total of slot 1 is checked against storage, cast to int. If
            // temporary plus equipment free space can't hold it, an error is shown and nothing is
            // sent. Otherwise a warning line is prepared and the flow continues.
            if (ms.isEquipStorageFull((int)getBackPropCount1))
            {
                if (ms.getTempStorage().getFreeSize() + ms.getEquipStorage().getFreeSize() < getBackPropCount1)
                {
                    UiManager.Instance.createMessageLintWindow(Language("s0173EquipFull"));
                    return;
                }
                else
                {
                    temp = Language("s0173EquipFulltemp");
                }
            }
            // Any warning, whether from storage or from getErrorString, sends the player through a
            // two-button confirmation that ends in sellFPort; only with no warnings does toFPort
            // run straight away.
            if (getErrorString() != string.Empty)
            {
                temp = temp+"\n"+getErrorString();

                UiManager.Instance.openDialogWindow<MessageWindow>((win) =>
                {
                    win.content.pivot = UIWidget.Pivot.Left;
                    win.content.alignment = NGUIText.Alignment.Left;
                    win.initWindow(2, Language("s0094"), Language("s0093"), temp, sellFPort);
                    win.content.transform.localPosition = new Vector3(-190, 45, 0);
                });
            }
            else if (temp != string.Empty)
            {
                UiManager.Instance.openDialogWindow<MessageWindow>((win) =>
                {
                    win.content.pivot = UIWidget.Pivot.Left;
                    win.content.alignment = NGUIText.Alignment.Left;
                    win.initWindow(2, Language("s0094"), Language("s0093"), temp, sellFPort);
                    win.content.transform.localPosition = new Vector3(-190, 45, 0);
                });
            }
            else
            {
                toFPort();
            }
        }
        if (gameObj.name == "close")
        {
            // While the guide is at step 201007000, closing advances the guide and opens the main
            // window instead of finishing this window.
            if (GuideManager.Instance.isEqualStep(201007000))
            {
                GuideManager.Instance.doGuide();
                UiManager.Instance.openMainWindow();
            }
            else
            {
                this.finishWindow();
            }
        }
    }

    private void sellFPort(MessageHandle msg)
    {
        // A null handle unlocks the UI and stops; button id 0 also stops without sending; any
        // other button sends the resolve request.
        if (msg == null)
        {
            MaskWindow.UnlockUI();
            return;
        }
        if (msg.buttonID == 0)
        {
            return;
        }
        toFPort();

    }

    private void toFPort()
    {
        // change returns null when nothing is selected, and then the window just resets through
        // messageBack without sending.
        string idString = change(selectList);

        if (string.IsNullOrEmpty(idString))
        {
            messageBack(null);
            return;
        }

        // resolveBack is called when the request completes.
        ResolveGoodsFPort resoFport = FPortManager.Instance.getFPort("ResolveGoodsFPort") as ResolveGoodsFPort;
        resoFport.resolveGoods(idString, resolveBack);
    }

    private string change(ArrayList list)
    {
        // Each prefix is extended with comma-separated values. Equipment uids 11 and 12 with prop
        // sid 7 at quantity 3 give "goods,7,3|equipment,11,12". Equipment alone gives
        // "equipment,11,12".
        string goods = "goods";
        string equipment = "equipment";
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] is Equip)
            {
                equipment += "," + (list[i] as Equip).uid;
            }
            else if (list[i] is Prop)
            {
                goods += "," + (list[i] as Prop).sid + "," + (list[i] as Prop).getNum();
            }
        }
        if (goods == "goods" && equipment != "equipment")
        {
            return equipment;
        }
        else if (goods != "goods" && equipment == "equipment")
        {
            return goods;
        }
        else if (goods != "goods" && equipment != "equipment")
        {
            return goods + "|" + equipment;
        }
        return null;
    }


    private void resolveBack()
    {
        // The result text is built from the totals still held for the sent selection; they are
        // reset only in messageBack, which runs when this dialog closes.
        UiManager.Instance.openDialogWindow<MessageWindow>((win) =>
        {
            GuideManager.Instance.guideEvent();
            win.initWindow(1, Language("s0093"), null, getResolveResults(Language("resolveEq03")), messageBack);
        });
        AudioManager.Instance.PlayAudio(600047);
    }
    /// <summary>
    /// updateInfo, run on the now empty selection, zeroes all four totals, including the two not
    /// reset here.
    /// </summary>
    private void messageBack(MessageHandle msg)
    {
        getBackPropCount1 = 0;
        getBackPropCount2 = 0;
        buttonSell.disableButton(true);
        selectList.Clear();
        updataContent();
        updateInfo();
    }

    private string getResolveResults(string str)
    {
        // Each nonzero total adds a tab plus one formatted line naming the reward's sample and its
        // red-tagged amount.
        if (getBackPropCount1 != 0)
        {
            str += "\t" + Language("s0103", EquipmentSampleManager.Instance.getEquipSampleBySid(equipSid1).name, "[FF0000]" + getBackPropCount1 + "[-]");
        }
        if (getBackPropCount2 != 0)
        {
            str += "\t" + Language("s0103", PropSampleManager.Instance.getPropSampleBySid(propSid2).name, "[FF0000]"+getBackPropCount2+"[-]");
        }
        if (getBackPropCount3 != 0)
        {
            str += "\t" + Language("s0103", EquipmentSampleManager.Instance.getEquipSampleBySid(equipSid3).name, "[FF0000]" + getBackPropCount3 + "[-]");
        }
        if (getBackPropCount4 != 0)
        {
            str += "\t" + Language("s0103", EquipmentSampleManager.Instance.getEquipSampleBySid(equipSid4).name, "[FF0000]" + getBackPropCount4 + "[-]");
        }
        return str;
    }
    public string getErrorString()
    {
        bool b = false;
        string str = string.Empty;
        // Each of the three checks adds its message at most once. They cover any equipment with
        // quality id 4 or higher, level above 1, or refine level above 1. Props are never checked.
        for (int i = 0; i < selectList.Count; i++)
        {
            if (selectList[i] is Equip)
            {

                Equip tempE = selectList[i] as Equip;
                if (tempE.getQualityId() >= 4)
                {
                    str += "\n" + Language("resolveEqErr01");
                    b = true;
                    break;
                }
            }
        }
        for (int i = 0; i < selectList.Count; i++)
        {
            if (selectList[i] is Equip)
            {

                Equip tempE = selectList[i] as Equip;
                if (tempE.getLevel() > 1)
                {
                    str += "\n" + Language("resolveEqErr02");
                    b = true;
                    break;
                }
            }
        }
        for (int i = 0; i < selectList.Count; i++)
        {
            if (selectList[i] is Equip)
            {

                Equip tempE = selectList[i] as Equip;
                if (tempE.refineLv > 1)
                {
                    str += "\n" + Language("resolveEqErr03");
                    b = true;
                    break;
                }
            }
        }
        str +="\n"+ Language("resolve14");
        // The closing line is appended every time, but the text is returned only if a check hit;
        // otherwise the result is empty.
        return b ? str : string.Empty;
    }
}
