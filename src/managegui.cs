/*
 * Declares a behaviour whose only method, Main, is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class managegui : MonoBehaviour
{
    public virtual void Main() { }
}
