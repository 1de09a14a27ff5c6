using UnityEngine;

/// <summary>
/// Reads a table from Resources/config and hands each non-empty row to parseConfig.
/// </summary>
public class ConfigManager
{
    public void readConfig(string name)
    {
        TextAsset textAsset = Resources.Load<TextAsset>("config/" + name);
        foreach (string line in textAsset.text.Split('\n'))
        {
            string row = line.TrimEnd('\r');
            if (row != string.Empty)
            {
                parseConfig(row);
            }
        }
    }

    public virtual void parseConfig(string str)
    {
    }
}
