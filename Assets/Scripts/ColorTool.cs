/*
 * Turns a hex colour string, looked up by key through JsonTools, into red, green and blue bytes.
 * Start paints this object's material with it under the Diffuse shader, and the static getColor
 * returns it as a Color, or opaque black when the lookup gives null.
 */
using UnityEngine;
using System; 

public class ColorTool : MonoBehaviour {
    public string key;
    byte red;
    byte green;
    byte blue;
    static int red_color = 0;
    static int green_color = 1;
    static int blue_color = 2;
    // Use this for initialization
    void Start()
    {
        String data = JsonTools.getStringColor(key);
        if (data != null)
        {
            red = getIntColor(data, red_color);
            green = getIntColor(data, green_color);
            blue = getIntColor(data, blue_color);
             
            renderer.material.shader = Shader.Find("Diffuse");
            renderer.material.SetColor("_Color", new Color32(red, green, blue, 1));
        }
    }
 
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Reads the two hex digits at offset 2*color: for "FF8000", index 1 takes "80" and gives 128.
    /// Strings under six characters, or non-hex digits, make Substring or Parse throw.
    /// </summary>
    static byte getIntColor(String st, int color)
    { 
        string sub = st.Substring(2 * color, 2);
        int value = int.Parse(sub, System.Globalization.NumberStyles.HexNumber); 
        return (byte)value;
    }

    public static Color getColor(String key)
    {
        String data = JsonTools.getStringColor(key); 
        if (data != null)
        {
            byte red = getIntColor(data, red_color);
            byte green = getIntColor(data, green_color);
            byte blue = getIntColor(data, blue_color);
            return new Color32(red, green, blue, 255);
        }

        return new Color32(0, 0, 0, 255); 
    }
}
