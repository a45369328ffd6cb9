/*
 * Loads scene index 6 whenever the pointer is over this object.
 */
using System;
using UnityEngine;

[Serializable]
public class help : MonoBehaviour
{
    public virtual void OnMouseOver() {
        Application.LoadLevel(6);
    }
    public virtual void Main() { }
}
