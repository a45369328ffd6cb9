/*
 * On start, this immediately loads scene index 4, replacing the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class game : MonoBehaviour
{
    public virtual void Start() {
        Application.LoadLevel(4);
    }
    public virtual void Main() { }
}
