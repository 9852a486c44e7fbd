/*
 * Turns a hex colour string, looked up by key through JsonTools, into red, green and blue bytes.
 * Start tints this object's SpriteRenderer with it at full alpha, and the static getColor returns
 * it as a Color, or opaque white when the lookup gives null.
 */
using UnityEngine;
using System; 

public class ColorTool2D : MonoBehaviour {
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

            // A SpriteRenderer must be on this object, since the result is used without a null
            // check.
            SpriteRenderer mySpriteRenderer = GetComponent<SpriteRenderer>(); 
            mySpriteRenderer.color = new Color32(red, green, blue, 255);

        }
    }
 
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Takes two hex digits at offset 2*color, so index 2 of "FF8000" reads "00" and gives 0.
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

        return new Color32(255, 255, 255, 255); 
    }
}
