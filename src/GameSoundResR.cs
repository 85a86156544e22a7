/*
 * Plays the menu's button sounds: Awake publishes this instance as gameSoundRes and adds one
 * non-looping AudioSource, and each public method hands its clip to Play, which does nothing while
 * GameR.bSound is false.
 */
using UnityEngine;

/// <summary>
/// The menu scene's button sounds, on one source; silent while sound is off.
/// </summary>
public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;

	public AudioClip buttonClick;

	public AudioClip playButtonClick;

	public AudioClip back;

	private AudioSource audio;

	private void Awake()
	{
		GameSoundResR.gameSoundRes = this;
		this.audio = base.gameObject.AddComponent<AudioSource>();
		this.audio.loop = false;
		this.audio.playOnAwake = false;
	}

	public void ButtonClick()
	{
		this.Play(this.buttonClick);
	}

	public void PlayButtonClick()
	{
		this.Play(this.playButtonClick);
	}

	public void PlayBack()
	{
		this.Play(this.back);
	}

	private void Play(AudioClip clip)
	{
		if (!GameR.bSound)
		{
			return;
		}
		// Play on the shared source sounds whatever clip is assigned, so the clip must be set
		// first; an unassigned clip plays nothing.
		this.audio.clip = clip;
		this.audio.Play();
	}
}
