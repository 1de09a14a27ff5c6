/// <summary>
/// Creates one shared UserManager on first access; its User self keeps the player's level.
/// </summary>
public class UserManager
{
    private static UserManager instance;
    public User self = new User();

    public static UserManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new UserManager();
            }
            return instance;
        }
    }
}
