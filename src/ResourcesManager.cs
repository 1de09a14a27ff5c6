/*
 * A shared loader that puts a texture from Resources onto a UITexture.
 */
using UnityEngine;

public class ResourcesManager
{
    private static ResourcesManager instance;

    public static ResourcesManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ResourcesManager();
            }
            return instance;
        }
    }

    public void LoadAssetBundleTexture(string path, UITexture texture)
    {
        // Resources.Load gives null for a missing path, so the UITexture's texture is set to null
        // rather than an error being thrown.
        texture.mainTexture = Resources.Load<Texture>(path);
    }
}
