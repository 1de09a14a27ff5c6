/*
 * Builds and clears the rows of the resolve list under this object's transform, one
 * ResolveEquipItem per goods, each tied to the resolve window.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The list of the resolve window: one item a goods.
/// </summary>
public class ResolveEquipContent : MonoBase
{
    public GameObject itemPrefab;
    public ResolveEquipWindow fatherWindow;

    public void cleanAll()
    {
        for (int i = transform.childCount - 1; i >= 0; i--)
        {
            Destroy(transform.GetChild(i).gameObject);
        }
    }

    public void reLoad(ArrayList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            GameObject item = NGUITools.AddChild(gameObject, itemPrefab);
            // Names run item0, item1 and on by list position, and the host's click command finds
            // rows by these names.
            item.name = "item" + i;
            item.GetComponent<ResolveEquipItem>().init(list[i], fatherWindow);
        }
    }
}
