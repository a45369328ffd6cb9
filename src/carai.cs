/*
 * Each physics step moves the object 5 units per second along z until z reaches 949, and sets
 * angular drag to 0 while it moves.
 */
using System;
using UnityEngine;

[Serializable]
public class carai : MonoBehaviour
{
    public virtual void FixedUpdate() {
        if (!(transform.position.z >= 949)) {
            Vector3 position = transform.position;
            position.z += 5 * Time.deltaTime;
            transform.position = position;
            rigidbody.angularDrag = 0;
        }
    }
    public virtual void Main() { }
}
