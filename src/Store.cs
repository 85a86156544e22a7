using UnityEngine;

/// <summary>
/// The store panel of the menu scene and its screens: map, weapon, shop, defense and settings.
/// </summary>
public class Store : MonoBehaviour
{
	public static Store storeScript;

	public GameObject storeObj;

	public GameObject weapon;

	public GameObject map;

	public GameObject shop;

	public GameObject defense;

	public GameObject set;

	private void Awake()
	{
		Store.storeScript = this;
	}

	/// <summary>
	/// Shows the panel with only the given state's screen, and sets that state.
	/// </summary>
	public void ShowStore(bool bShow, GameState state)
	{
		this.storeObj.SetActive(bShow);
		if (!bShow)
		{
			return;
		}
		this.ShowMap(state == GameState.MAP);
		this.ShowWeapon(state == GameState.WEAPON);
		this.ShowShop(state == GameState.SHOP);
		this.ShowDefense(state == GameState.DEFENSE);
		this.ShowSet(state == GameState.SET);
		GameR.SetGameState(state);
	}

	public void ShowWeapon(bool bShow)
	{
		this.weapon.SetActive(bShow);
	}

	public void ShowMap(bool bShow)
	{
		this.map.SetActive(bShow);
	}

	public void ShowShop(bool bShow)
	{
		this.shop.SetActive(bShow);
	}

	public void ShowDefense(bool bShow)
	{
		this.defense.SetActive(bShow);
	}

	public void ShowSet(bool bShow)
	{
		this.set.SetActive(bShow);
	}

	/// <summary>
	/// The buttons every screen shares: back to the menu and the tabs. Returns whether it handled
	/// the click.
	/// </summary>
	public bool StoreBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "BackButton":
			this.ShowStore(false, GameR.gameState);
			Menu.menuScript.ShowMenu(true);
			return true;
		case "Map":
			this.ShowStore(true, GameState.MAP);
			return true;
		case "Weapon":
			this.ShowStore(true, GameState.WEAPON);
			return true;
		case "Defense":
			this.ShowStore(true, GameState.DEFENSE);
			return true;
		case "Set":
			this.ShowStore(true, GameState.SET);
			return true;
		}
		return false;
	}

	public void MapBtnResponse()
	{
		switch (BtnClick.btnname)
		{
		case "Map1":
		case "Map2":
		case "Map3":
			GameR.mapManager.curMapIndex = int.Parse(BtnClick.btnname.Substring(3));
			break;
		case "Fight":
			LevelS.levelScript.ShowLevelS(true);
			break;
		}
	}

	/// <summary>
	/// Gun0 to Gun8 equip that gun.
	/// </summary>
	public void WeaponBtnResponse()
	{
		if (BtnClick.btnname.StartsWith("Gun"))
		{
			GameR.weaponManager.EquipeGun(int.Parse(BtnClick.btnname.Substring(3)));
		}
		else if ("Fight".Equals(BtnClick.btnname))
		{
			LevelS.levelScript.ShowLevelS(true);
		}
	}

	/// <summary>
	/// Buys one armour or gloves at full durability when the coins reach the price.
	/// </summary>
	public void DefenseBtnResponse()
	{
		PropR prop = null;
		if ("Armor".Equals(BtnClick.btnname))
		{
			prop = GameR.propManager.getCurSelectedArmor();
		}
		else if ("Gloves".Equals(BtnClick.btnname))
		{
			prop = GameR.propManager.getCurSelectedGloves();
		}
		if (prop == null || PlayerRManager.player.coins < prop.price)
		{
			return;
		}
		prop.setCount(prop.getCount() + 1, true);
		prop.setDamage(prop.fullDamage, true);
		PlayerRManager.player.setCoins(PlayerRManager.player.coins - prop.price);
	}

	public void SetBtnResponse()
	{
		if ("Sound".Equals(BtnClick.btnname))
		{
			GameR.bSound = !GameR.bSound;
		}
	}

	/// <summary>
	/// Menu.Awake removes the shop's tab, so no button is handled.
	/// </summary>
	public void ShopBtnResponse()
	{
	}
}
