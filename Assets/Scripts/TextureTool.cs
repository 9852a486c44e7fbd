/*
 * Downloads an image from the path pathTool builds for the JsonTools value under url, and sets it
 * as the main texture of this object's material.
 */
using UnityEngine;
using System.Collections;
using System; 

public class TextureTool : MonoBehaviour {

    public String url;

    IEnumerator Start()
    { 
    
        WWW www = new WWW(pathTool.getPath(JsonTools.getString(url))); 
     
        yield return www;

        Texture t = null; 
      
        // The error is logged; a failed download leaves the material texture unchanged.
        Debug.Log(www.error);
        // The texture is applied only when the value is longer than two characters.
        if (string.IsNullOrEmpty(www.error) && JsonTools.getString(url).Length > 2)
        {
            t = www.texture; 
            if (t != null)
            {  
                renderer.material.mainTexture = t; 
            }
        }
    }    
}
