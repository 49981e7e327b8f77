/*
 * Keeps one AudioSource-backed sound player alive across scene loads and plays the click, right
 * and wrong clips on it as one-shots. Awake keeps the first instance and destroys any later copy.
 * Start fetches the AudioSource, so the play methods rely on Start having run.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class AudioPlay : MonoBehaviour {

	public static AudioPlay instance;
	
	public AudioClip clickClip;
	public AudioClip rightClip;
	public AudioClip wrongClip;
	
	
	public AudioSource audio;
	
	void Awake ()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if(instance != this)
		{
			Destroy(gameObject);
		}
		
	}
	
	
	void Start () {
	
		if(instance == null)
		{
			instance = this;
		}
		else if(instance != this)
		{
			Destroy(gameObject);
		}
		
		
		audio = GetComponent<AudioSource>();
	}
	
	public void PlayClick()
	{
		
		audio.PlayOneShot(clickClip);
	}
	
	public void PlayRight()
	{
		audio.PlayOneShot(rightClip);
	}
	
	public void PlayWrong()
	{
		audio.PlayOneShot(wrongClip);
	}
	
	
}
