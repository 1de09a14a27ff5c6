/// <summary>
/// The answer of a MessageWindow: 0 for its first button, 1 for its second.
/// </summary>
public class MessageHandle
{
    public int buttonID;
}
