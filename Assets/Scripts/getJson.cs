using UnityEngine;

public class getJson : MonoBehaviour {
	public bool ready = false;
	// Use this for initialization
	void Start () {
		StartCoroutine(JsonTools.getJson());
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnGUI(){
		string c = "OPEN DATA...";
		// About 10 pixels per character: 12 characters give 120, centred by subtracting 60.
		int width = c.Length * 10;
		GUI.Label(new Rect(Screen.width / 2 - width / 2, Screen.height/2, width, 20), c);
	}
}
