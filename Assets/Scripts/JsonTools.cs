/*
 * Loads data.json by WWW in a coroutine into one shared JObject and answers string lookups from
 * it; lookups give null until a load succeeds and after one fails.
 */
using UnityEngine;
using System.Collections;
using Newtonsoft.Json.Linq;

public class JsonTools {
	static JObject data;
	public static IEnumerator getJson(){
		WWW www = new WWW(pathTool.getPath("data.json"));
		yield return www;
		data = null;
		if(!string.IsNullOrEmpty(www.error)){
			Debug.Log(www.error);
			yield break;
		}
		data = JObject.Parse(www.text);
	}
	public static string getString(string key){
		return data == null || key == null ? null : (string)data[key];
	}
	public static string getStringColor(string key){
		return getString(key);
	}
}
