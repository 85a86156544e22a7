/*
 * Plays the game's sound effects through eight AudioSources that Awake adds to this object, with
 * several clips sharing each source. Every Play method first checks GameR.bSound and returns
 * silently when sound is off. Some methods skip when their source is busy so that a sound is not
 * cut short. Others reassign the clip and restart, which cuts off whatever that source was
 * playing. While GameR.gameState is Start, Update drives a timed PlayRadio call and a heartbeat,
 * and OnDestroy clears GamePlayR.gameSoundResPlay.
 */
using UnityEngine;
using System;

public class GameSoundResPlayR : MonoBehaviour
{
    public static string d = "Vk";
    public AudioClip button;
    public AudioClip dryFire;
    public AudioClip drinkMedical;
    public AudioClip switchSlight;
    public AudioClip[] die;
    public AudioClip[] m4shoot;
    public AudioClip m4clipin;
    public AudioClip m4clipout;
    public AudioClip[] ak47Shoot;
    public AudioClip ak47Clipin;
    public AudioClip ak37Clipout;
    public AudioClip[] hit;
    public AudioClip[] footStepClips;
    public AudioClip[] nices;
    public AudioClip win;
    public AudioClip lost;
    public AudioClip[] surroundings2;
    public AudioClip warning;
    public AudioClip outStar;
    public AudioClip win1;
    public AudioClip lost1;
    public AudioClip cBtn;
    public AudioClip zExplosion;
    public AudioClip back;
    public AudioClip[] helpmes;
    public AudioClip[] thanks;
    public AudioClip go;
    public AudioClip defuse;
    public AudioClip goodone;
    public AudioClip[] ambiences;
    AudioSource commonAudio;
    AudioSource footStepAudio;
    AudioSource niceAudio;
    AudioSource hitAudio;
    AudioSource dieAudio;
    AudioSource commonAudio2;
    AudioSource heart_beatSoundAudio;
    AudioSource radioAudio;
    int footStepDirection = 1;
    int footStepIndex = 0;
    public AudioClip nextWave;
    public AudioClip grenadeWarn;
    public AudioClip[] radio;
    float PlayRadioTime = 0;
    public AudioClip heart_beatSound;
    public AudioClip moneytake;
    public AudioClip[] ricochets;

    /// <summary>
    /// Set in Awake to the most recently awakened instance; OnDestroy does not clear this field.
    /// </summary>
    public static GameSoundResPlayR gameSoundResPlayR;
    void Awake()
    {
        // Registering in Awake lets other scripts reach the instance before any Start method runs.
        gameSoundResPlayR = this;

        // Each source is non-looping and does not play on awake. A Play call on a source replaces
        // that source's current clip, so sounds that must not cut each other off are spread over
        // separate sources.
        commonAudio = gameObject.AddComponent<AudioSource>();
        commonAudio.loop = false;
        commonAudio.playOnAwake = false;
        commonAudio.volume = 1;
        commonAudio.minDistance = 0;
        commonAudio.maxDistance = 0;
        commonAudio.rolloffMode = AudioRolloffMode.Linear;

        commonAudio2 = gameObject.AddComponent<AudioSource>();
        commonAudio2.loop = false;
        commonAudio2.playOnAwake = false;
        commonAudio2.volume = 1;
        commonAudio2.minDistance = 0;
        commonAudio2.maxDistance = 0;
        commonAudio2.rolloffMode = AudioRolloffMode.Linear;

        footStepAudio = gameObject.AddComponent<AudioSource>();
        footStepAudio.loop = false;
        footStepAudio.playOnAwake = false;
        footStepAudio.volume = 1;
        footStepAudio.minDistance = 0;
        footStepAudio.maxDistance = 0;
        footStepAudio.rolloffMode = AudioRolloffMode.Linear;

        niceAudio = gameObject.AddComponent<AudioSource>();
        niceAudio.loop = false;
        niceAudio.playOnAwake = false;
        niceAudio.volume = 1;
        niceAudio.minDistance = 0;
        niceAudio.maxDistance = 0;
        niceAudio.rolloffMode = AudioRolloffMode.Linear;

        hitAudio = gameObject.AddComponent<AudioSource>();
        hitAudio.loop = false;
        hitAudio.playOnAwake = false;
        // This reads hit[0], so the hit array must hold at least one clip when Awake runs, or this
        // line throws.
        hitAudio.clip = hit[0];
        hitAudio.volume = 1;
        hitAudio.minDistance = 0;
        hitAudio.maxDistance = 0;
        hitAudio.rolloffMode = AudioRolloffMode.Linear;

        dieAudio = gameObject.AddComponent<AudioSource>();
        dieAudio.loop = false;
        dieAudio.playOnAwake = false;
        dieAudio.clip = hit[0];
        dieAudio.volume = 1;
        dieAudio.maxDistance = 0;
        dieAudio.maxDistance = 0;
        dieAudio.rolloffMode = AudioRolloffMode.Linear;

        heart_beatSoundAudio = gameObject.AddComponent<AudioSource>();
        heart_beatSoundAudio.loop = false;
        heart_beatSoundAudio.playOnAwake = false;
        // The heartbeat has its own source, so Update can poll its isPlaying without other sounds
        // getting in the way.
        heart_beatSoundAudio.clip = heart_beatSound;
        heart_beatSoundAudio.volume = 1f;
        heart_beatSoundAudio.maxDistance = 0;
        heart_beatSoundAudio.maxDistance = 0;
        heart_beatSoundAudio.rolloffMode = AudioRolloffMode.Linear;

        radioAudio = gameObject.AddComponent<AudioSource>();
        radioAudio.loop = false;
        radioAudio.playOnAwake = false;
        radioAudio.clip = heart_beatSound;
        radioAudio.volume = 1.0f;
        radioAudio.maxDistance = 0;
        radioAudio.maxDistance = 0;
        radioAudio.rolloffMode = AudioRolloffMode.Linear;
    }

    void Update()
    {
        if (GameR.gameState == GameState.Start)
        {
            // A PlayRadioTime of 0 marks the first frame in the Start state: PlayRadio is
            // scheduled 5 seconds later and the clock is set. For example, entering Start at t=20
            // gives a call at 25, then direct calls once Time.time reaches 35, 50, 65 and so on.
            if (PlayRadioTime == 0)
            {
                Invoke("PlayRadio", 5f);
                PlayRadioTime = Time.time;
            }
            else if (Time.time - PlayRadioTime >= 15)
            {
                PlayRadioTime = Time.time;
                PlayRadio();
            }
            // The heartbeat plays while blood is between 0 and 50 inclusive. Because it does not
            // loop, it is restarted on the first frame after each play ends.
            if (PlayerRManager.player.blood <= 50 && PlayerRManager.player.blood >= 0)
            {
                if (!heart_beatSoundAudio.isPlaying)
                {
                    if (GameR.bSound)
                    {
                        heart_beatSoundAudio.Play();
                    }
                }
            }
        }

    }

    /// <summary>
    /// The button, switch, medkit and back sounds restart commonAudio, so each one cuts off the one
    /// before. DryFire waits for the source to be idle, and PlayRicochet layers its clip with
    /// PlayOneShot.
    /// </summary>
    public void ButtonClick()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio.clip = button;
        commonAudio.Play();
    }

    public void SwitchShotSound()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio.clip = switchSlight;
        commonAudio.Play();
    }

    public void DrinkMedkitSound()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio.clip = drinkMedical;
        commonAudio.Play();
    }

    public void footStep()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        // A new step starts only after the previous clip ends, so calling this every frame spaces
        // the steps by clip length.
        if (footStepAudio.isPlaying == false)
        {
            // footStepIndex goes 0,1,2,3,2,1,0..., so footStepClips needs at least four clips.
            footStepAudio.clip = footStepClips[footStepIndex];
            footStepAudio.Play();
            // The direction flips at either end before the index moves. For example, playing index
            // 3 sets the direction to -1 and leaves index 2 for the next call.
            if (footStepIndex >= 3)
            {
                footStepDirection = -1;
            }
            else if (footStepIndex <= 0)
            {
                footStepDirection = 1;
            }
            footStepIndex += footStepDirection;
        }
    }

    public void PlayNiceSound()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        // Random.Range with int arguments excludes the upper bound, so any index from 0 to
        // Length-1 can be picked; an empty nices array makes this throw.
        niceAudio.clip = nices[UnityEngine.Random.Range(0, nices.Length)];
        niceAudio.Play();
    }

    public void PlayHit()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        // A hit sound that is already playing is never interrupted, so any hits that arrive while
        // it plays are dropped.
        if (hitAudio.isPlaying == true)
        {
            return;
        }
        hitAudio.clip = hit[UnityEngine.Random.Range(0, hit.Length)];
        hitAudio.Play();
    }

    /// <summary>
    /// PlayGDie, PlayZDie and PlayOutStar share dieAudio, and all three skip while it is playing,
    /// so whichever starts first plays to the end.
    /// </summary>
    public void PlayGDie()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        if (dieAudio.isPlaying == true)
        {
            return;
        }
        dieAudio.clip = die[UnityEngine.Random.Range(0, die.Length)];
        dieAudio.Play();
    }

    /// <summary>
    /// Plays a clip supplied by the caller rather than one held by this component.
    /// </summary>
    public void PlayZDie(AudioClip ac)
    {
        if (GameR.bSound == false)
        {
            return;
        }

        if (dieAudio.isPlaying == true)
        {
            return;
        }
        dieAudio.clip = ac;
        dieAudio.Play();
    }

    /// <summary>
    /// The four win and loss sounds restart niceAudio, so a result sound cuts off any praise clip
    /// started by PlayNiceSound.
    /// </summary>
    public void PlayWin()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        niceAudio.clip = win;
        niceAudio.Play();
    }
    public void PlayWin1()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        niceAudio.clip = win1;
        niceAudio.Play();
    }
    
    public void PlayLost()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        niceAudio.clip = lost;
        niceAudio.Play();
    }
    public void PlayLost1()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        niceAudio.clip = lost1;
        niceAudio.Play();
    }

    public void DryFire()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        if (commonAudio.isPlaying == false)
        {
            commonAudio.clip = dryFire;
            commonAudio.Play();
        }
    }

    public void PlayWarning()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        // The warning shares hitAudio with the hit sounds and only starts when that source is
        // idle; PlayContinue instead restarts hitAudio unconditionally.
        if (hitAudio.isPlaying == false)
        {
            hitAudio.clip = warning;
            hitAudio.Play();
        }
    }

    public void PlayOutStar()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        if (dieAudio.isPlaying == false)
        {
            dieAudio.clip = outStar;
            dieAudio.Play();
        }
    }

    public void PlayContinue()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        hitAudio.clip = cBtn;
        hitAudio.Play();
    }

    public void PlayZExplosion()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio2.clip = zExplosion;
        commonAudio2.Play();
    }

    public void PlayBack()
    {
        if (GameR.bSound == false)
        {
            return;
        }
        commonAudio.clip = back;
        commonAudio.Play();
    }

    /// <summary>
    /// Returns a random clip without playing it or checking GameR.bSound, leaving playback to the
    /// caller; the thanks array must not be empty.
    /// </summary>
    public AudioClip GetThanks()
    {

        return thanks[UnityEngine.Random.Range(0, thanks.Length)];

    }

    public AudioClip GetHelpMe()
    {

        return helpmes[UnityEngine.Random.Range(0, helpmes.Length)];

    }

    public void PlayGo()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        // The go and defuse sounds wait for commonAudio2 to be idle. The explosion, good-one,
        // money and next-wave sounds restart it at once.
        if (commonAudio2.isPlaying == false)
        {
            commonAudio2.clip = go;
            commonAudio2.Play();
        }
    }

    public void PlayDefuse()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        if (commonAudio2.isPlaying == false)
        {
            commonAudio2.clip = defuse;
            commonAudio2.Play();
        }
    }

    public void PlayGoodOne()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio2.clip = goodone;
        commonAudio2.Play();
    }
    public void PlayMoneyTake()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio2.clip = moneytake;
        commonAudio2.Play();
    }

    public void PlayNextWave()
    {
        if (GameR.bSound == false)
        {
            return;
        }

        commonAudio2.clip = nextWave;
        commonAudio2.Play();
    }


    public void PlayRadio()
    {
        if (GameR.bSound == false)
        {
            return;
        }
    }

    public void PlayRicochet()
    {
        if (GameR.bSound == false)
        {
            return;
        }
        if (!commonAudio.isPlaying)
        {
            // PlayOneShot layers the clip without replacing commonAudio.clip, at a random volume
            // from 0.1 to 1. The clip array is read through GamePlayR.gameSoundResPlay, the static
            // field that GamePlayR.Awake fills.
            commonAudio.PlayOneShot(GamePlayR.gameSoundResPlay.ricochets[UnityEngine.Random.Range(0, GamePlayR.gameSoundResPlay.ricochets.Length)], UnityEngine.Random.Range(0.1F, 1f));
        }
    }

    void OnDestroy()
    {
        Debug.Log("Sound Clip Destroy");
        // Clears the static field that GamePlayR.Awake set, so that it reads null once this object
        // is gone.
        GamePlayR.gameSoundResPlay = null;
    }
}
