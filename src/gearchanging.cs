/*
 * Each touch that begins over this button adds one to count and flips the static gearkanwal flag,
 * which the accelerator and brake buttons read. It shows guis1[0] when the flag becomes true and
 * guis1[1] when it becomes false.
 */
using System;
using UnityEngine;

[Serializable]
public class gearchanging : MonoBehaviour
{
    public Texture2D[] guis1;
    public int use11 = 1;
    public int count;
    [NonSerialized]
    public static bool gearkanwal = true;

    public virtual void Start() { }
    public virtual void OnMouseOver() {
        // Every touch that begins in the same frame flips the flag again, so two simultaneous new
        // touches leave it unchanged.
        for (int i = 0; i < Input.touchCount; i++) {
            if (Input.GetTouch(i).phase == TouchPhase.Began) {
                count++;
                if (gearkanwal == false) {
                    gearkanwal = true; print(typeof(pause));
                    guiTexture.texture = guis1[0];
                }
                else {
                    if (gearkanwal == true) {
                        gearkanwal = false;
                        guiTexture.texture = guis1[1];
                    }
                }
            }
        }
    }
    public virtual void Main() { }
}
