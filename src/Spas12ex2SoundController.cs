/*
 * Plays a gun's sounds on a single AudioSource. Each shot is followed 0.5 s later by the bolt
 * pull, which cuts off the shot clip if it is still playing. ClipSound plays clipout, then clipin
 * 1.5 s later.
 */
using UnityEngine;
public class Spas12ex2SoundController : MonoBehaviour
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
		audio.clip = Shoot;
		audio.Play();	
		
		Invoke("BoltpullSound",0.5f);	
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
	
	/// <summary>
	/// Handles the InsertshellSound message that SniperAnim.m3Insert sends upward, reusing the
	/// clipin sound.
	/// </summary>
	public void InsertshellSound() {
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
