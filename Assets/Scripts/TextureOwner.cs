using System;
using UnityEngine;

[Serializable]
public class TextureOwner : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        WWW www = new WWW(url);
        // Waits for the download to finish; the texture is read only after that.
        yield return www;
        // Needs a renderer on this object; a downloaded texture replaces the previous one.
        if (string.IsNullOrEmpty(www.error))
            renderer.material.mainTexture = www.texture;
    }

    public virtual void Update()
    {
    }

    public string url;

    public virtual void Main()
    {
    }
}
