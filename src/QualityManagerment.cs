public class QualityManagerment
{
    // The NGUI colour tags of quality ids 1 to 5: white, green, blue, purple, orange.
    private static string[] qualityColors = { "[FFFFFF]", "[00FF00]", "[00A0FF]", "[C000FF]", "[FF8000]" };

    public static string getQualityColor(int qualityId)
    {
        return qualityColors[qualityId - 1];
    }
}
