/*
 * Holds one armour, price 80, and one gloves, price 60, each with full durability 3. Both getters
 * return those same two objects every time.
 */
using UnityEngine;

public class PropManagerR
{
	private PropR armor = new PropR(80, 3);

	private PropR gloves = new PropR(60, 3);

	public GameObject decoyPref;

	public PropR getCurSelectedArmor()
	{
		return this.armor;
	}

	public PropR getCurSelectedGloves()
	{
		return this.gloves;
	}

	public void SetDecoyPref(GameObject decoyPref)
	{
		this.decoyPref = decoyPref;
	}
}
