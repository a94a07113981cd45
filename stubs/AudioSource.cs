// Stand-in for UnityEngine.AudioSource, written for this project's scripts: no sound device here,
// so it prints the clip it would play.
using System;
using System.Globalization;

namespace UnityEngine;

public class AudioSource : Behaviour {

    public AudioClip clip;
    public float volume = 1;
    public bool loop, mute, ignoreListenerPause;

    public void Play () {
        if (!mute && (!AudioListener.pause || ignoreListenerPause)) {
            Console.WriteLine("[audio] " + name + " plays " + clip.name + (loop ? " on a loop" : string.Empty));
        }
    }

    public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
        PlayClipAtPoint(clip, position, 1);
    }

    public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume) {
        if (!AudioListener.pause) {
            Console.WriteLine("[audio] plays " + clip.name + (volume == 1 ? string.Empty : " at volume " + volume.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
