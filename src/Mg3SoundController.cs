/*
 * Plays a gun's shot, reload and bolt sounds on a single AudioSource, so each new sound cuts off
 * the last. ClipSound runs a timed chain: clipout, then clipin 1.0 s later, clipin2 1.2 s after
 * that and clipin3 1.5 s later, which is 3.7 s in all.
 */
using UnityEngine;
public class Mg3SoundController : MonoBehaviour
{
	
	public  AudioClip Shoot;
	
	
	private AudioSource audio;
	
	
	public AudioClip clipin;
	public AudioClip clipin2;
	public AudioClip clipin3;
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
		audio.clip = Shoot;
		audio.Play();		
	}
	
	
	public void ClipSound() {
		// Each step in the chain returns before scheduling the next one when sound is off, so
		// muting in the middle of a reload drops the remaining steps.
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipout;
		audio.Play();
		Invoke("ClipInSound",1.0f);	
	}
	
	public void ClipInSound() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin;
		audio.Play();	
		Invoke("ClipInSound2",1.2f);
		
	}
	
	public void ClipInSound2() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin2;
		audio.Play();	
		Invoke("ClipInSound3",1.5f);
		
	}
	
	public void ClipInSound3() {
		if(GameR.bSound==false){
			return;
		}
		audio.clip = clipin3;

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
