/// <summary>
/// The guide that leads a new user step by step.
/// </summary>
public class GuideManager
{
    private static GuideManager instance;
    // The step of the guide now, from the login data; 0 when no guide runs.
    public int guideSid;

    public static GuideManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GuideManager();
            }
            return instance;
        }
    }

    public bool isEqualStep(int step)
    {
        return guideSid == step;
    }

    /// <summary>
    /// Moves on one step: step ids count by 1000.
    /// </summary>
    public void doGuide()
    {
        guideSid += 1000;
    }

    public void guideEvent()
    {
        if (guideSid != 0)
        {
            doGuide();
        }
    }
}
