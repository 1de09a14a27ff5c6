/*
 * Loads the language table into a key-to-text dictionary when the shared instance is first made,
 * then fills a text's placeholders from the parameters given with its key.
 */
using System.Collections.Generic;

/// <summary>
/// The game's texts from the language table: key|text, with {0} {1} for the parameters.
/// </summary>
public class LanguageConfigManager : ConfigManager
{
    private static LanguageConfigManager instance;
    private Dictionary<string, string> texts = new Dictionary<string, string>();

    public LanguageConfigManager()
    {
        readConfig("language");
    }

    public static LanguageConfigManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LanguageConfigManager();
            }
            return instance;
        }
    }

    public override void parseConfig(string str)
    {
        string[] strs = str.Split('|');
        // A later row with the same key overwrites the earlier one, and a row with no bar throws.
        texts[strs[0]] = strs[1];
    }

    public string getLanguage(string key, params string[] param)
    {
        // An unknown key throws KeyNotFoundException; text "x {0}" asked for with "a" gives "x a",
        // and a placeholder beyond the parameters given throws FormatException.
        return string.Format(texts[key], param);
    }
}
