using System;
using System.Reflection;

static class Fresh
{
    // Drops these singletons, so the next Instance starts empty as after a new login.
    public static void start(params Type[] types)
    {
        foreach (Type type in types)
        {
            type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
