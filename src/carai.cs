using System;
using UnityEngine;

[Serializable]
public class carai : MonoBehaviour
{
    public virtual void FixedUpdate() {
        // Moves 5 units per second along z and stops at 949, about 0.1 per 0.02 s step.
        if (!(transform.position.z >= 949)) {
            float tempVar = transform.position.z + 5 * Time.deltaTime;
            Vector3 tempVar2 = transform.position;
            tempVar2.z = tempVar;
            transform.position = tempVar2;
            rigidbody.angularDrag = 0;
        }
    }
    public virtual void Main() { }
}
