/*
 * Downloads an image from the path pathTool builds for the JsonTools value under url. If the
 * download succeeds, it sets the image as both textures of an EasyButton on this object.
 */
using UnityEngine;
using System.Collections;
using System; 

public class TextureEasy2D : MonoBehaviour {

    public String url; 
	// Use this for initialization
	IEnumerator Start ()
	{
        WWW www = new WWW(pathTool.getPath(JsonTools.getString(url))); 
     
        yield return www; 
         
        Texture2D t = null;
        if(!string.IsNullOrEmpty(www.error)) {
            print("Error: "+www.error);
            yield break;
        }
   
        t = www.texture;


        // A value of two characters or fewer, or no EasyButton on the object, leaves the button
        // unchanged.
        if (JsonTools.getString(url) != null && JsonTools.getString(url).Length > 2 && t != null)
        {
            EasyButton button = GetComponent<EasyButton>(); 
            if (button != null)
            {
                button.ActiveTexture = t;
                button.NormalTexture = t; 
            }
        }
	}
}
