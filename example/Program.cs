// The host: plays Unity's part for the game's scripts, and no more. It logs in, shows the scene's
// active labels as "name: text", then reads lines: "click NAME" clicks the active object of that
// name, "resume" tells the windows that the connection is back, as a reconnect would.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    static HashSet<GameObject> started = new HashSet<GameObject>();

    public static void Main()
    {
        // What the server's login data gives.
        UserManager.Instance.self.setUserLevel(20);
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(2, 3));
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(6, 1));
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(4, 2));
        int[][] equips = { new[] { 1001, 1, 0, 0 }, new[] { 1001, 5, 0, 2 }, new[] { 1003, 1, 0, 0 }, new[] { 1002, 1, 0, 0 }, new[] { 1001, 1, 1, 0 }, new[] { 1001, 1, 4, 0 }, new[] { 1004, 1, 0, 0 }, new[] { 1005, 1, 0, 0 }, new[] { 3001, 1, 0, 0 } };
        for (int i = 0; i < equips.Length; i++)
        {
            StorageManagerment.Instance.addEquip(new Equip((11 + i).ToString(), equips[i][0], equips[i][1], equips[i][2], equips[i][3]));
        }
        int[] props = { 4001, 5, 4101, 6, 4102, 2, 4103, 1, 4201, 4 };
        for (int i = 0; i < props.Length; i += 2)
        {
            StorageManagerment.Instance.addProp(new Prop(props[i], props[i + 1]));
        }
        GuideManager.Instance.guideSid = 201007000;

        // A window showing one stored soul.
        GameObject beastSoulWindow = new GameObject("BeastSoulWindow");
        GameObject storeItem = NGUITools.AddChild(beastSoulWindow, Resources.Load<GameObject>("UI/BeastSoulStoreItem"));
        storeItem.GetComponent<BeastSoulStoreItem>().init(StorageManagerment.Instance.getAllBeastSoul()[0], BeastSoulStoreButton.ButtonStateType.PutOn, beastSoulWindow.AddComponent<WindowBase>());

        // The game opens the resolve window.
        UiManager.Instance.openWindow<ResolveEquipWindow>((win) => win.Initialize(0));

        startNewObjects();
        printLabels();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("click "))
            {
                GameObject target = GameObject.Find(line.Substring(6));
                if (target == null)
                {
                    Console.WriteLine("no active object " + line.Substring(6));
                    continue;
                }
                target.SendMessage("OnClick");
            }
            else if (line == "resume")
            {
                foreach (WindowBase window in UnityEngine.Object.FindObjectsOfType<WindowBase>())
                {
                    window.OnNetResume();
                }
            }
            startNewObjects();
            printLabels();
        }
    }

    // Unity sends Start to the new objects before the next frame.
    static void startNewObjects()
    {
        foreach (GameObject gameObject in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            if (started.Add(gameObject))
            {
                gameObject.SendMessage("Start");
            }
        }
    }

    static void printLabels()
    {
        foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
        {
            Console.WriteLine(label.gameObject.name + ": " + label.text);
        }
        Console.WriteLine();
    }
}
