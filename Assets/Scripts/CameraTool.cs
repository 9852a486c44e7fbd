using UnityEngine;

public class CameraTool : MonoBehaviour {
    public string key;
    // Use this for initialization
    void Start()
    {
        // Unknown keys fall back to opaque black through ColorTool.getColor.
        camera.backgroundColor = ColorTool.getColor(key);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
