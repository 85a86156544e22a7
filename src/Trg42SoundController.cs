/*
 * Plays a gun's sounds on two AudioSources. Shots use gunAudio2, whose clip Awake preloads with
 * Shoot, while reload and bolt-pull sounds use gunAudio. Because of this split, the bolt pull 0.6
 * s after a shot does not cut the shot off.
 */
using UnityEngine;
public class Trg42SoundController : MonoBehaviour
{
	
	public  AudioClip Shoot;
	
	
	private AudioSource gunAudio;
	
	private AudioSource gunAudio2;
	
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	
	
	void Awake ()
	{
		gunAudio = gameObject.AddComponent<AudioSource>();
		gunAudio.loop = false;
		gunAudio.playOnAwake = false;
		
		gunAudio.clip = Shoot;
		gunAudio.volume=1.0f;
		
		
		
		gunAudio2 = gameObject.AddComponent<AudioSource>();
		gunAudio2.loop = false;
		gunAudio2.playOnAwake = false;
		
		gunAudio2.clip = Shoot;
		gunAudio2.volume=1.0f;
		
		gunAudio2.clip = Shoot;


	}
	
	void Update ()
	{
	}
	
	public void ShootSound() {
		if(GameR.bSound==false){
			return;
		}
		gunAudio2.Play();		
		Invoke("JujiBoltpullSound",0.6f);	

	}
	
	
	public void ClipSound() {
		if(GameR.bSound==false){
			return;
		}
		gunAudio.clip = clipout;
		gunAudio.Play();
		// The reload runs as clipout now, clipin at 1.4 s and the bolt pull at 2.2 s; any step
		// that finds sound off stops the rest.
		Invoke("ClipInSound",1.4f);	
	}
	
	public void ClipInSound() {
		if(GameR.bSound==false){
			return;
		}
		gunAudio.clip = clipin;
		gunAudio.Play();	

		Invoke("JujiBoltpullSound",0.8f);	

	}
	public void JujiBoltpullSound() {
		if(GameR.bSound==false){
			return;
		}
		gunAudio.clip = boltpull;
		gunAudio.Play();
	}
	
	
	
	public void BoltpullSound() {
		
	}
	
	
	
	
}
