using System;
using UnityEngine;

/// <summary>
/// Plays the sounds that the game's events name: one shots on one source, the looping clip on another.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public SoundsAndName[] list;

    private AudioSource singleShotSource;
    private AudioSource loopSource;

    private void Awake()
    {
        singleShotSource = gameObject.AddComponent<AudioSource>();
        loopSource = gameObject.AddComponent<AudioSource>();
        loopSource.loop = true;
    }

    private void OnEnable()
    {
        AceEvents.PlaySingleShotClip += PlaySingleShot;
        AceEvents.PlayLoopSound += PlayLoop;
    }

    private void OnDisable()
    {
        AceEvents.PlaySingleShotClip -= PlaySingleShot;
        AceEvents.PlayLoopSound -= PlayLoop;
    }

    private void PlaySingleShot(object soundName, EventArgs args)
    {
        SoundsAndName sound = Find(soundName);
        singleShotSource.PlayOneShot(sound.clip, sound.volume);
    }

    private void PlayLoop(object soundName, EventArgs args)
    {
        SoundsAndName sound = Find(soundName);
        loopSource.clip = sound.clip;
        loopSource.volume = sound.volume;
        loopSource.Play();
    }

    private SoundsAndName Find(object soundName)
    {
        return Array.Find(list, sound => sound.name == (string)soundName);
    }
}
