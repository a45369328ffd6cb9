using System;
using UnityEngine;

[Serializable]
public class Car : MonoBehaviour
{
    public float power = 10;
    // The pedal input: 1 a forward push, -1 a backward push, 0 none.
    [NonSerialized]
    public static int accelerator;
    // Signed speed along z, in units a second.
    [NonSerialized]
    public static float speedshow;
    // Distance driven forward.
    [NonSerialized]
    public static float score;

    public virtual void Start() {
        // Statics outlive a scene, so each race starts from rest.
        accelerator = 0;
        speedshow = 0;
        score = 0;
    }
    public virtual void FixedUpdate() {
        speedshow += accelerator * power * Time.deltaTime;
        // The handbrake takes speed toward 0, not past it.
        if (handbrake1.handbraketouch) {
            float brake = 2 * power * Time.deltaTime;
            if (speedshow > brake) {
                speedshow -= brake;
            }
            else if (speedshow < -brake) {
                speedshow += brake;
            }
            else {
                speedshow = 0;
            }
        }
        float step = speedshow * Time.deltaTime;
        Vector3 position = transform.position;
        position.z += step;
        transform.position = position;
        if (step > 0) {
            score += step;
        }
    }
}
