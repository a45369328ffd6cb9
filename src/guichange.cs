/*
 * Holds an assignable GUITexture field, and its Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class guichange : MonoBehaviour
{
    public GUITexture tex;

    public virtual void Start() { }
    public virtual void Update() { }
    public virtual void Main() { }
}
