using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SoundController : MonoBehaviour
{
    /// <summary>
    /// Fades this object's AudioSource to 1 when play is true and to 0 when false, a step each frame
    /// over fadeTime seconds, ending on the target.
    /// </summary>
    public virtual IEnumerator ControlSound(bool play, float fadeTime) {
        float from = audio.volume;
        float to = play ? 1 : 0;
        int steps = Mathf.RoundToInt(fadeTime / Time.deltaTime);
        for (int i = 1; i < steps; i++) {
            audio.volume = from + (to - from) * i / steps;
            yield return null;
        }
        audio.volume = to;
    }
}
