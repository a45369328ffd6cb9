/*
 * Loads scene index 1 whenever the pointer is over this object.
 */
using System;
using UnityEngine;

[Serializable]
public class mainmenu : MonoBehaviour
{
    public virtual void OnMouseOver() {
        Application.LoadLevel(1);
    }
    public virtual void Main() { }
}
