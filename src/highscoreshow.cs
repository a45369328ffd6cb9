/*
 * Every physics step copies the stored highscore into tach, and GetInt returns 0 when no value is
 * saved.
 */
using System;
using UnityEngine;

[Serializable]
public class highscoreshow : MonoBehaviour
{
    public GUIText tach;

    public virtual void Start() { }
    public virtual void FixedUpdate() {
        tach.text = PlayerPrefs.GetInt("highscore").ToString("f0");
    }
    public virtual void Main() { }
}
