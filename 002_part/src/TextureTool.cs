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
      
        // The error is only logged, so a failed download still reaches this check.
        Debug.Log(www.error);
        // Values of two characters or fewer leave the material texture unchanged.
        if (JsonTools.getString(url).Length > 2)
        {
            t = (Texture)www.texture; 
            if (t != null)
            {  
                renderer.material.mainTexture = t; 
            }
        }
    }    
}
