public class User
{
    private int level;

    /// <summary>
    /// Set from the server's login data.
    /// </summary>
    public void setUserLevel(int level)
    {
        this.level = level;
    }

    public int getUserLevel()
    {
        return level;
    }
}
