/*
 * Sets up a match scene. Awake equips a starting gun pair chosen by GameR.gameManager.ydcount,
 * refills the player to 100 blood, and caches five components from the object tagged "Games" in
 * static fields. Start then hands the prefab arrays held by GameResR to the weapon, map and prop
 * managers and starts the game. Start relies on Awake having filled gameRes first.
 */
using UnityEngine;

public class GamePlayR : MonoBehaviour
{

    public static GameResR gameRes;

    public static GameSoundResPlayR gameSoundResPlay = null;

    public static MoveR move;


    public static EffectsManagerR effectsManager;

    public static ArmR arm;

    bool bStartGame = false;
    bool bGame = false;

    void Awake()
    {
		// When ydcount is 0 this equips guns 1 and 7, and when it is 1 it equips guns 1 and 0; any
		// other value equips nothing here.
		if(GameR.gameManager.ydcount==0) {
			GameR.weaponManager.EquipeGun(1);
			GameR.weaponManager.EquipeGun(7);
		}
		else if(GameR.gameManager.ydcount==1) {
			GameR.weaponManager.EquipeGun(1);
			GameR.weaponManager.EquipeGun(0);
		}
		
		

		
		PlayerRManager.player.blood = 100;

        gameSoundResPlay = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR>();
        gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
        move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR>();
        effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
        arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();
    }

    void Start()
    {
        // If weaponManager is null, both the prefab hand-off and StartGame are skipped.
        if (GameR.weaponManager != null && !bGame)
        {
            GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
            GameR.mapManager.SetMapsPref(gameRes.maps);
            GameR.propManager.SetDecoyPref(gameRes.decoy);
            bGame = true;
            bStartGame = true;
        }

        if (bStartGame)
        {
            bStartGame = false;
			GameR.gameManager.StartGame();
        }
    }

    void Update()
    {
    }
}
