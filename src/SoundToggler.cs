/*
 * When a trigger collider is entered, starts the scene's SoundController.ControlSound coroutine
 * with true and fadeTime, and on exit does the same with false.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundToggler : MonoBehaviour
{
    public float fadeTime = 1.0f;
    private SoundController soundScript;

    public virtual void Start() {
        // Start caches the first SoundController found, so both trigger handlers fail with a null
        // reference if none exists.
        soundScript = (SoundController)FindObjectOfType(typeof(SoundController));
    }
    public virtual void OnTriggerEnter() {
        StartCoroutine(soundScript.ControlSound(true, fadeTime));
    }
    public virtual void OnTriggerExit() {
        StartCoroutine(soundScript.ControlSound(false, fadeTime));
    }
    public virtual void Main() { }
}
