/*
 * On start, this immediately loads scene index 2.
 */
using System;
using UnityEngine;

[Serializable]
public class nextlevel : MonoBehaviour
{
    public virtual void Start() {
        Application.LoadLevel(2);
    }
    public virtual void Main() { }
}
