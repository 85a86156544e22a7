/*
 * Plays a gun's shot, reload and bolt sounds on a single AudioSource. ClipSound plays clipout and
 * schedules clipin 1.5 s later, and that second sound is skipped if sound has been turned off by
 * then.
 */
using UnityEngine;
public class SfgunSoundController : MonoBehaviour
{
	
	public  AudioClip Shoot;
	
	
	private AudioSource audio;
	
	
	public AudioClip clipin;
	public AudioClip clipout;

	public AudioClip boltpull;
	
	
	void Awake ()
	{
		audio = gameObject.AddComponent<AudioSource>();
		audio.loop = false;
		audio.playOnAwake = false;
		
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
		// Reassigning the clip restarts the source, so a quick second shot cuts off the first one
		// or a reload sound.
		audio.clip = Shoot;
		audio.Play();		
	}
	
	
	public void ClipSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipout;
		audio.Play();
		Invoke("ClipInSound",1.5f);	
	}
	
	public void ClipInSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin;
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
