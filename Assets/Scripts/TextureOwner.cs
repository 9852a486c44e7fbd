using System;
using UnityEngine;

[Serializable]
public class TextureOwner : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        WWW _www_0 = new WWW(url);
        // Waits for the download to finish; the texture is read only after that.
        yield return _www_0;
        // Needs a renderer on this object; a downloaded texture replaces the previous one.
        if (string.IsNullOrEmpty(_www_0.error))
            renderer.material.mainTexture = _www_0.texture;
    }

    public virtual void Update()
    {
    }

    public string url;

    public virtual void Main()
    {
    }
}
