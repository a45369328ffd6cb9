/*
 * Quits the application whenever the pointer is over this object.
 */
using System;
using UnityEngine;

[Serializable]
public class exit : MonoBehaviour
{
    public virtual void OnMouseOver() {
        Application.Quit();
    }
    public virtual void Main() { }
}
