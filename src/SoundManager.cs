using UnityEngine;

/// <summary>
/// Plays the scene's sound effects by name at the stored sound volume, unless sound is off.
/// </summary>
public class SoundManager : MonoBehaviour {
    public static SoundManager Instance;
    public AudioClip[] clips;
    private AudioSource source;

    void Awake() {
        Instance = this;
        source = gameObject.AddComponent<AudioSource>();
    }
    public void PlayAudio(string name) {
        if (!GameData.Sound) {
            return;
        }
        foreach (AudioClip clip in clips) {
            if (clip.name == name) {
                source.PlayOneShot(clip, GameData.SoundVolume);
            }
        }
    }
}
