/*
 * Loads scene index 1 whenever the pointer is over this object.
 */
using System;
using UnityEngine;

[Serializable]
public class mainn : MonoBehaviour
{
    public virtual void OnMouseOver() {
        Application.LoadLevel(1);
    }
    public virtual void Main() { }
}
