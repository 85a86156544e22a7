/*
 * Holds shared completion flags for the UI panel animations. All start true and are false only
 * while an animation runs. Menu's show and hide coroutines wait until the six non-menu panel flags
 * are true before moving buttons. Cons logs seven of the flags at error level.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last instance to wake is the one every caller sees.
	/// </summary>
	public static UIManager Instance;

	[HideInInspector]
	public bool menuComplete = true;

	[HideInInspector]
	public bool storeComplete = true;

	[HideInInspector]
	public bool mapComplete = true;

	[HideInInspector]
	public bool weaponComplete = true;

	[HideInInspector]
	public bool setComplete = true;

	[HideInInspector]
	public bool shopComplete = true;

	[HideInInspector]
	public bool defneseComplete = true;

	[HideInInspector]
	public bool levelComplete = true;

	private void Awake()
	{
		UIManager.Instance = this;
	}

	public void Cons()
	{
		Debug.LogError("menuComplete-----" + this.menuComplete);
		Debug.LogError("storeComplete-----" + this.storeComplete);
		Debug.LogError("mapComplete-----" + this.mapComplete);
		Debug.LogError("weaponComplete-----" + this.weaponComplete);
		Debug.LogError("setComplete-----" + this.setComplete);
		Debug.LogError("shopComplete-----" + this.shopComplete);
		Debug.LogError("defneseComplete-----" + this.defneseComplete);
	}
}
