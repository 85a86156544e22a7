/*
 * Plays a gun's shot, reload and bolt sounds on a single AudioSource. ClipSound plays clipout,
 * then clipin 0.8 s later and clipin2 1.5 s after that, which is 2.3 s in all. Any step that finds
 * GameR.bSound false stops the rest of the chain.
 */
using UnityEngine;
public class QbarrelSoundController : MonoBehaviour
{
	
	public  AudioClip Shoot;
	
	
	private AudioSource audio;
	
	
	public AudioClip clipin;
	public AudioClip clipin2;
	public AudioClip clipout;
	public AudioClip boltpull;
	
	
	void Awake ()
	{
		audio = gameObject.AddComponent<AudioSource>();
		audio.loop = false;
		audio.playOnAwake = false;
		
		// Shoot is preloaded here, but every method still sets its own clip before playing.
		audio.clip = Shoot;
		audio.volume=1.0f;
	}
	
	void Update ()
	{
	}
	
	public void ShootSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = Shoot;
		audio.Play();		
	}
	
	
	public void ClipSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipout;
		audio.Play();
		Invoke("ClipInSound",0.8f);	
	}
	
	public void ClipInSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin;
		audio.Play();	
		Invoke("ClipInSound2",1.5f);
		
	}
	
	public void ClipInSound2() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin2;
		audio.Play();	
		
	}
	
	
	public void BoltpullSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = boltpull;
		audio.Play();
	}
	
	
	
	
}
