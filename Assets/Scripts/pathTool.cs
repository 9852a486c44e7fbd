/*
 * Holds a settable base URL and builds jar-file paths into the app's bundled assets folder.
 */
using UnityEngine;

public class pathTool : MonoBehaviour {
	public static string baseURL;
	public static void setBaseURL(string url){
		baseURL = url;
	}
	public static string getBaseURL(){
		return baseURL;
	}
	public static string getPath(string filename){
		return "jar:file://" + Application.dataPath + "!/assets/"+filename;
	}
}
