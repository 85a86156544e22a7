using UnityEngine;

/// <summary>
/// The nine guns (8 is the bomb) and their view models in the play scene.
/// </summary>
public class WeaponManagerR
{
	private WeaponR[] weapons = new WeaponR[] { new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR(), new WeaponR() };

	public GameObject[] weaponsPref;

	public void EquipeGun(int index)
	{
		PlayerRManager.player.curSelectedGun = index;
	}

	public void SetWeaponsPref(GameObject[] weaponsPref)
	{
		this.weaponsPref = weaponsPref;
	}

	public WeaponR GetCurSelectWeapon()
	{
		return this.weapons[PlayerRManager.player.curSelectedGun];
	}

	/// <summary>
	/// Only the current gun's view model stays active, and it draws.
	/// </summary>
	public void ShowCurSelectWeapon()
	{
		for (int i = 0; i < this.weaponsPref.Length; i++)
		{
			this.weaponsPref[i].SetActive(i == PlayerRManager.player.curSelectedGun);
		}
		this.weaponsPref[PlayerRManager.player.curSelectedGun].SendMessage("draw");
	}
}
