/*
 * Drives a first-person weapon's legacy Animation clips and reports when the weapon is ready. A
 * false bShoot marks a clip in progress, and Update waits until no clip is playing before sending
 * setShoot(true) upward once. Gun 8 and gun 1 take special paths, chosen from
 * PlayerRManager.player.curSelectedGun.
 */
using UnityEngine;

public class SniperAnim : MonoBehaviour
{

    public GameObject gun;
   private float preShootTime;


    bool bShoot = true;

    void Awake()
    {
        GetComponent<Animation>().Stop();
    }

    void Start()
    {

    }

    void Update()
    {
        if(!bShoot)
        {
            if(!GetComponent<Animation>().isPlaying)
            {
                bShoot = true;
                gameObject.SendMessageUpwards("setShoot", true);
            }
        }
    }


    public void idle()
    {
        GetComponent<Animation>().CrossFade("idle");
    }
	
	
	public void reload() {
		
		// For gun 8, reload plays nothing; clearing bShoot makes Update send setShoot(true) on the
		// next frame with no clip playing.
		if(PlayerRManager.player.curSelectedGun == 8) {
			bShoot = false;
			return;
		}
		if(PlayerRManager.player.curSelectedGun == 1) {
			// bShoot stays true during the reload clip, so no setShoot is sent until m3draw clears
			// it at 1.5 s. Two m3Insert messages go out before then, at 0.1 s and 0.6 s.
			bShoot = true;
			Invoke("m3Insert",0.1f);	
			Invoke("m3Insert",0.6f);	
			GetComponent<Animation>().Play("reload");
			Invoke("m3draw",1.5f);
			return;
		}

        bShoot = false;
		GetComponent<Animation>().Play("reload");
    }
	
	
	public void draw()
	{
		if(PlayerRManager.player.curSelectedGun == 8) {
			DeployBomb();
			return;
		}
		WeaponR weapon =  GameR.weaponManager.GetCurSelectWeapon();

		// Sets the shot interval from the object name: names starting with v_m249 get a fixed
		// 0.067 s. Other names get a fraction of the shoot1 clip length: 0.11 for v_sfgun, 0.66
		// for v_spas12ex2_2 and 0.22 otherwise. For example, a 1.0 s shoot1 clip gives 0.22 s by
		// default.
		if(gameObject.name.StartsWith("v_m249")) {
		   weapon.SetShootingInterval(0.067f);
		} else if(gameObject.name.Equals("v_sfgun")) {
			weapon.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length*0.11f);
		} else if("v_spas12ex2_2".Equals(gameObject.name)) {
			weapon.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length*0.66f);	
		} else {
			weapon.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length*0.22f);
		}

        bShoot = false;
        GetComponent<Animation>().Play("draw");
    }
	
   public void shoot1()
    {
		if(PlayerRManager.player.curSelectedGun == 8) {
			PullinBomb();
			return;
		}

        bShoot = false;

        // Stopping first lets a repeated shot replay shoot1 from its start at normal speed.
        GetComponent<Animation>().Stop();
        GetComponent<Animation>()["shoot1"].speed = 1.0f;
        GetComponent<Animation>().Play("shoot1");
    }

    public void shoot1Loop()
    {
        
    }


    public void shootFast()
    {
        if (GetComponent<Animation>().IsPlaying("shootfast"))
        {
            return;
        }

        GetComponent<Animation>()["shootfast"].wrapMode = WrapMode.Loop;
        GetComponent<Animation>()["shootfast"].speed = 2.5f;
        GetComponent<Animation>().Play("shootfast");
    }
    public void shootEmpty()
    {

    }

    void PullinBomb()
    {
        GetComponent<Animation>()["pullpin"].speed = 1.0f;
        GetComponent<Animation>().Play("pullpin");
        // The gun 8 chain plays pullpin, then throw 0.6 s later, then deploy 0.5 s after that.
        // Deploy clears bShoot, so readiness is reported once it ends.
        Invoke("throwBomb", 0.6f);
    }

    void throwBomb()
    {
        GetComponent<Animation>()["throw"].speed = 1.0f;
        GetComponent<Animation>().Play("throw");
        Invoke("DeployBomb", 0.5f);
    }

    void DeployBomb()
    {
        bShoot = false;
        GetComponent<Animation>().Play("deploy");
    }
	
	public void BoltpullSound() {
	}
	
	//m3
	public void m3draw() {
		gameObject.SendMessageUpwards("BoltpullSound",SendMessageOptions.DontRequireReceiver);
		bShoot=false;
	}
	
	//m3
	public void m3Insert() {
		gameObject.SendMessageUpwards("InsertshellSound");		
	}
}
