/*
 * Empty MonoBehaviour whose virtual Main does nothing; subclasses may override it.
 */
using System;
using UnityEngine;

[Serializable]
public class J_EasyTouchTemplate : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
