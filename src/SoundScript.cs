using UnityEngine;

public class SoundScript : MonoBehaviour {

    public AudioSource source;
    public AudioClip clipCarpisma;
    void Awake()
    {
        source = GetComponent<AudioSource>();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only objects tagged "Top" play the sound. Decoys carry another tag and stay silent.
        if(other.gameObject.tag == "Top")
        {
            // The listener volume scales all output, so the hit plays at the chosen volume.
            source.PlayOneShot(clipCarpisma);
        }
    }
}
