using System;

/// <summary>
/// A port to the game server: sends a request and hands on the answer.
/// </summary>
public class FPort
{
    protected void access(string request, Action<string> receive)
    {
        receive(GameServer.Connection.send(request));
    }
}
