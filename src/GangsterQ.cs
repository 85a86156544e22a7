using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the enemies. While the round runs it keeps an animation going and runs the AI of its
/// role state; it dies when its health runs out, and the last death wins the round.
/// </summary>
public abstract class GangsterQ : MonoBehaviour
{
	public enum RoleState
	{
		FindingPlayer,
		Fighting
	}

	public float health = 100f;

	public float attackRange = 3f;

	public float sightRange = 10f;

	public float attackTimeInterval = 1f;

	public float hitPlayRandom = 0.6f;

	public float attackforce = 20f;

	protected float REACHTARGETDISTANCE = 0.5f;

	protected ArrayList walkRunStopShootAnimArrayList = new ArrayList { "run", "walk", "idle" };

	protected RoleState roleState;

	protected NavMeshAgent man;

	protected Transform playerObj;

	protected Transform towardPlayer;

	protected Vector3 destination;

	protected string curAnim;

	protected float starTime;

	protected float TIMELONG;

	protected int findingPlayerCount;

	protected float beginAttackTime;

	protected void Awake()
	{
		this.man = base.GetComponent<NavMeshAgent>();
		this.playerObj = GameObject.FindGameObjectWithTag("Games").transform;
		this.towardPlayer = this.playerObj;
		this.RandomDestination();
	}

	protected void Update()
	{
		if (GameR.gameState != GameState.Start)
		{
			return;
		}
		if (this.curAnim == null)
		{
			this.curAnim = (string)this.walkRunStopShootAnimArrayList[Random.Range(0, this.walkRunStopShootAnimArrayList.Count)];
			base.GetComponent<Animation>().CrossFade(this.curAnim);
		}
		if (this.roleState == RoleState.FindingPlayer)
		{
			this.PlayFindingPlayerAi();
		}
		else
		{
			this.PlayFightingAi();
		}
	}

	protected abstract void PlayFindingPlayerAi();

	protected abstract void PlayFightingAi();

	protected abstract void ShootGun();

	/// <summary>
	/// Distance on the ground plane.
	/// </summary>
	protected float Distance2Pos(Vector3 a, Vector3 b)
	{
		return new Vector3(a.x - b.x, 0f, a.z - b.z).magnitude;
	}

	protected bool NearTarget(Transform target)
	{
		return this.Distance2Pos(base.transform.position, target.position) <= this.attackRange;
	}

	/// <summary>
	/// There is no physics here, so anything within sight range is seen.
	/// </summary>
	protected bool CanSeeTarget(Transform target)
	{
		return this.Distance2Pos(base.transform.position, target.position) <= this.sightRange;
	}

	/// <summary>
	/// Turns a step toward the target; true once facing it within 10 degrees.
	/// </summary>
	protected bool TowardTarget(Transform target)
	{
		Vector3 way = target.position - base.transform.position;
		way.y = 0f;
		base.transform.forward = Vector3.Lerp(base.transform.forward, way.normalized, Time.deltaTime * 5f).normalized;
		return Vector3.Angle(base.transform.forward, way) < 10f;
	}

	/// <summary>
	/// A point within 2 m of the player.
	/// </summary>
	protected void RandomDestination()
	{
		Vector3 way = new Vector3(Random.Range(-1f, 1f), 0f, Random.Range(-1f, 1f));
		this.destination = this.playerObj.position + way.normalized * Random.Range(0f, 2f);
	}

	protected void ChangeRoleState(RoleState state)
	{
		this.roleState = state;
		this.starTime = 0f;
	}

	public void ApplyDamage(float damage)
	{
		this.health -= damage;
		if (this.health > 0f)
		{
			return;
		}
		GamePlayR.gameSoundResPlay.PlayGDie();
		base.gameObject.SetActive(false);
		if (GameR.modeManager.curMode == GameMode.SniperMode)
		{
			GangsterManagerS.gCountKilled_DefaultMode++;
		}
		else
		{
			GangsterQModeManager.killedCount++;
		}
		if (Object.FindObjectsOfType<GangsterQ>().Length == 0)
		{
			GameR.gameManager.GameOver(true, 0);
		}
	}
}
