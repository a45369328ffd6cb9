/*
 * On start, this scales the font to screen width and shows the saved highscore, or saves 0 if none
 * exists.
 */
using System;
using UnityEngine;

[Serializable]
public class mainmenuhisghscore : MonoBehaviour
{
    public GUIText tach;
    public int hs;

    public virtual void Start() {
        // At 800 pixels wide the size is 20, and at 1600 it is 40.
        guiText.fontSize = Mathf.RoundToInt(20 * Screen.width / 800f);
        if (!PlayerPrefs.HasKey("highscore")) {
            PlayerPrefs.SetInt("highscore", 0);
        }
        else {
            hs = PlayerPrefs.GetInt("highscore"); //user highscore
            tach.text = hs.ToString("f0"); //highscore show in gui text 
        }
    }
    public virtual void Main() { }
}
