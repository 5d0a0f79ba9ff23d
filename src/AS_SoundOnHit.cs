using UnityEngine;
 
[RequireComponent(typeof(AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {
 
	private AudioSource audiosource;
	// seconds this soundeffect lives: one, or the played clip's length when longer
	private float life = 1;
	
	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start () {
		if(GetComponent<AudioSource>()!=null 
			&& Sounds != null && Sounds.Length > 0)
		{	
			audiosource = GetComponent<AudioSource>();
			
			// slowmotion workarround:
			audiosource.pitch = Time.timeScale;
			// Pitch follows slow motion, floored at 0.5: a time scale of 0.2 still plays at pitch
			// 0.5.
			if(audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
			
			// Integer Random.Range excludes the upper bound, so the index stays in range.
			AudioClip clip = Sounds[Random.Range(0, Sounds.Length)];
			audiosource.PlayOneShot(clip);
			if(clip.length > life)
			{
				life = clip.length;
			}
		}
	}
	
	void Update () {
		if(audiosource != null 
			&& Sounds != null && Sounds.Length > 0)
		{
			// apply slowmotion:
			audiosource.pitch = Time.timeScale;
			if(audiosource.pitch < 0.5f)
			{
				audiosource.pitch = 0.5f;
			}
		}
		
		// destroy this soundeffect when they are finished playing:
		Destroy(gameObject, life);
	}
}
