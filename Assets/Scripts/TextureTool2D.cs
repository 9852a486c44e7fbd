/*
 * Downloads an image from the packaged-asset path for JsonTools.getString(url) and, if it loads,
 * shows it as a sprite on this object's SpriteRenderer.
 */
using UnityEngine;
using System.Collections;

public class TextureTool2D : MonoBehaviour {
	public string url;
    IEnumerator Start() {
		WWW www = new WWW (pathTool.getPath(JsonTools.getString(url)));
		yield return www;
		Texture2D t = null;
		if (!string.IsNullOrEmpty (www.error)) {
			print ("Error: " + www.error);
			yield break;
		} else {
			t = www.texture;
			if(JsonTools.getString(url).Length > 2 &&  t != null){
				SpriteRenderer sr = GetComponent<SpriteRenderer>();
				// Pivot 0.5,0.5 centers the sprite, and 50 pixels map to one world unit.
				Sprite sprite = Sprite.Create(t, new Rect(0,0,t.width,t.height), new Vector2(0.5f, 0.5f), 50);
				if(sr != null){
					sr.sprite = sprite;
				}
			}
		}
    }

    void Update() {
    }


    void OnGUI() {
    }
}
