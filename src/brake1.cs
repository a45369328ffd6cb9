/*
 * Holding a touch over this brake button shows guis1[0] and sets Car.accelerator against the
 * current speed sign in a, and a touch that ends sets it to 0 and shows guis1[1].
 */
using System;
using UnityEngine;

[Serializable]
public class brake1 : MonoBehaviour
{
    public float a;
    public Texture2D[] guis1;

    public virtual void Update() {
        // Scaling by 1.6 keeps the sign of Car.speedshow, and the sign is all the checks below
        // test.
        a = Car.speedshow * 1.6f;
    }
    public virtual void OnMouseOver() {
        foreach (Touch myTouch in Input.touches) {
            if (myTouch.phase == TouchPhase.Stationary || myTouch.phase == TouchPhase.Moved) {
                guiTexture.texture = guis1[0];
                // For example, speedshow 10 gives a = 16 and, with gearkanwal true, accelerator
                // -1. When a is exactly 0, none of the four checks pass, so the accelerator keeps
                // its previous value.
                if (!(a <= 0) && gearchanging.gearkanwal) {
                    Car.accelerator = -1;
                }
                if (!(a >= 0) && gearchanging.gearkanwal) {
                    Car.accelerator = 0;
                }
                if (!(a >= 0) && !gearchanging.gearkanwal) {
                    Car.accelerator = 1;
                }
                if (!(a <= 0) && !gearchanging.gearkanwal) {
                    Car.accelerator = 0;
                }
            }
            if (myTouch.phase == TouchPhase.Ended) {
                Car.accelerator = 0;
                guiTexture.texture = guis1[1];
            }
        }
    }
    public virtual void Main() { }
}
