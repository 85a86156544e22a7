/*
 * Holds prefabs, particle systems, skybox materials and transforms assigned in the Inspector, and
 * logs when it is destroyed; GamePlayR reads weapons, maps and decoy from it to seed the managers.
 */
using UnityEngine;


public class GameResR : MonoBehaviour
{
    public static string c = "ZT";
    public GameObject[] weapons;
    public GameObject[] maps;
    public GameObject hitWallEffect;
    public GameObject bloodOutEffectGreen;
	public GameObject bloodOutEffectRed;
    public GameObject playerbloodOutEffect;
    public ParticleSystem fireEffect;
    public GameObject zombieDieExplosion;
    public GameObject decoy;
	public Material skybox1;
	public Material skybox2;
    
	public Transform lineEf;
	public Transform bombalone;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnDestroy()
    {
        Debug.Log("GameResR Destroy");
    }
}
