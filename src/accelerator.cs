/*
 * While the pointer is over this button, any moving or held touch shows guis1[1] and sets
 * Car.accelerator to 1 when gearchanging.gearkanwal is true, or to -1 when it is false.
 */
using System;
using UnityEngine;

[Serializable]
public class accelerator : MonoBehaviour
{
    public Texture2D[] guis1;

    public virtual void OnMouseOver() {
        // Each touch overwrites the value in turn, so the last touch in the list that is moving,
        // still or ending decides it.
        foreach (Touch myTouch in Input.touches) {
            if (myTouch.phase == TouchPhase.Stationary || myTouch.phase == TouchPhase.Moved) {
                guiTexture.texture = guis1[1];
                if (gearchanging.gearkanwal) {
                    Car.accelerator = 1;
                }
                if (!gearchanging.gearkanwal) {
                    Car.accelerator = -1;
                }
            }
            // A touch that ends restores guis1[0] and sets the accelerator back to 0.
            if (myTouch.phase == TouchPhase.Ended) {
                guiTexture.texture = guis1[0];
                Car.accelerator = 0;
            }
        }
    }
    public virtual void Main() { }
}
