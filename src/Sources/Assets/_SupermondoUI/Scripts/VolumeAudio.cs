using UnityEngine;

public class VolumeAudio : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SetListenerVolume(PlayerPrefsController.GetVolumePref());
    }

    /// <summary>
    /// Sets the global volume for all audio. Values are clamped, so 1.5 becomes 1 and -0.2 becomes
    /// 0.
    /// </summary>
    public void SetListenerVolume(float volume)
    {
        volume = Mathf.Clamp(volume, 0f, 1f); // safeguard in case of user custom scripting
        AudioListener.volume = volume;
    }
}
