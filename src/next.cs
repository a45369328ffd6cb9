/*
 * On start, this immediately loads scene index 3.
 */
using System;
using UnityEngine;

[Serializable]
public class next : MonoBehaviour
{
    public virtual void Start() {
        Application.LoadLevel(3);
    }
    public virtual void Main() { }
}
