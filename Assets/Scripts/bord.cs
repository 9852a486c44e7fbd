/*
 * Moves this object once at start to a bottom screen corner, 8 units in front of the main camera.
 */
using System;
using UnityEngine;

[Serializable]
public class bord : MonoBehaviour
{
    public virtual void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainCamera").camera;
        if (type == 1)
        {
            // Type 1 uses screen pixel (0,0), the bottom-left corner.
            transform.position = cam.ScreenToWorldPoint(new Vector3(0, 0, 8));
        }
        else
        {
            // Any type other than 1 or 2 leaves the position unchanged.
            if (type == 2)
            {
                transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
            }
        }
    }

    public int type;
    Camera cam;

    public virtual void Main()
    {
    }
}
