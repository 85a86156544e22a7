using UnityEngine;

/// <summary>
/// Keeps whether the current gun may fire; the view model's animation says so through setShoot.
/// </summary>
public class ArmR : MonoBehaviour
{
	public bool bShoot = true;

	public void setShoot(bool bShoot)
	{
		this.bShoot = bShoot;
	}
}
