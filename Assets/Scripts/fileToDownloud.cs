/*
 * Serializable pair of a file name and its URL, both set by the constructor.
 */
using System;
using UnityEngine;

[Serializable]
public class fileToDownloud
{
    public fileToDownloud(string filename, string url)
    {
        this.filename = filename;
        this.url = url;
    }

    public string filename;
    public string url;
}
