/*
 * Shares one factory that builds a new FPort of a class named at run time.
 */
using System;

public class FPortManager
{
    private static FPortManager instance;

    public static FPortManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new FPortManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// A port of that class name.
    /// </summary>
    public FPort getFPort(string name)
    {
        // Each call makes a fresh instance; a name Type.GetType cannot find, or a class that is
        // not an FPort, makes this throw.
        return (FPort)Activator.CreateInstance(Type.GetType(name));
    }
}
