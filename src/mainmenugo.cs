/*
 * When a touch begins during a click on this object, this unpauses the game, hides four menu
 * textures, resets gearkanwal and loads scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class mainmenugo : MonoBehaviour
{
    public virtual void OnMouseDown() {
        for (int i = 0; i < Input.touchCount; i++) {
            if (Input.GetTouch(i).phase == TouchPhase.Began) {
                pause.paused = false;
                GameObject.Find("menu").guiTexture.enabled = false;
                GameObject.Find("resume").guiTexture.enabled = false;
                GameObject.Find("restart").guiTexture.enabled = false;
                GameObject.Find("mainmenu").guiTexture.enabled = false;
                // Static fields survive scene loads, so without this reset the next scene would
                // keep the last gear.
                gearchanging.gearkanwal = true;
                Application.LoadLevel(1);
            }
        }
    }
    public virtual void Main() { }
}
