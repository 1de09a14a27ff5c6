// Stand-in for the connection to the game server and the server itself, called in process. It
// answers the requests that FPorts send and rebuilds no game rule: a resolve request is answered ok.
namespace GameServer
{
    public static class Connection
    {
        public static string send(string request)
        {
            return request.StartsWith("resolve ") ? "ok" : "unknown request";
        }
    }
}
