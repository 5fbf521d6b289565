/*
 * Plays the clip named by glob.sound_file, read when the component is created, at a pitch equal to
 * gamespeed. It destroys the object once the clip has played through.
 */
using UnityEngine;

public class sc_newsound : MonoBehaviour
{
    private string sound_file = glob.sound_file;
    public AudioSource MESOUND;
    public AudioClip snd;
    private float life;
    
    private void Start()
    {
        MESOUND = (AudioSource)gameObject.AddComponent("AudioSource");	//		Set up the audio source
        snd = new AudioClip(); 									//		Set up the sound source
        snd = (AudioClip)Resources.Load(sound_file);
        MESOUND.clip = snd;
        MESOUND.Play();
        MESOUND.maxDistance = 150;
        MESOUND.minDistance = 4;
        MESOUND.pitch = glob.gamespeed;
        // Resources.Load must find the clip, because a null clip makes reading its length throw.
        life = MESOUND.clip.length;
    }

    private void Update()
    {
        // Scaling by pitch matches playback speed: a 2 second clip at pitch 0.5 lasts 4 seconds.
        life -= Time.deltaTime * MESOUND.pitch;
        if (life <= 0)
        {
            Destroy(this.gameObject);
        }
    }
}
