/*
 * While the pointer is over this object, touches set the static handbraketouch flag when moving or
 * still and clear it when ending.
 */
using System;
using UnityEngine;

[Serializable]
public class handbrake1 : MonoBehaviour
{
    [NonSerialized]
    public static bool handbraketouch;

    public virtual void OnMouseOver() {
        // Touches are read in order, so the last one in a matching phase decides the flag.
        foreach (Touch myTouch in Input.touches) {
            if (myTouch.phase == TouchPhase.Stationary || myTouch.phase == TouchPhase.Moved) {
                handbraketouch = true;
            }
            if (myTouch.phase == TouchPhase.Ended) {
                handbraketouch = false;
            }
        }
    }
    public virtual void Main() { }
}
