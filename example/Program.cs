// The host: plays Unity's part for the game's scripts, and no more. It logs in, shows the scene's
// active labels as "name: text", then reads lines: "click NAME" clicks the active object of that name.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // What the server's login data gives.
        UserManager.Instance.self.setUserLevel(20);
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(2, 3));
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(6, 1));
        StorageManagerment.Instance.addBeastSoul(new BeastSoulProp(4, 2));

        // A window showing one stored soul.
        GameObject beastSoulWindow = new GameObject("BeastSoulWindow");
        GameObject storeItem = NGUITools.AddChild(beastSoulWindow, Resources.Load<GameObject>("UI/BeastSoulStoreItem"));
        storeItem.GetComponent<BeastSoulStoreItem>().init(StorageManagerment.Instance.getAllBeastSoul()[0], BeastSoulStoreButton.ButtonStateType.PutOn, beastSoulWindow.AddComponent<WindowBase>());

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
            printLabels();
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
