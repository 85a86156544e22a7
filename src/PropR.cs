/// <summary>
/// A piece of equipment: how many the player owns and the durability left on the one in use.
/// The save flag says whether to store the change; nothing is stored between runs here.
/// </summary>
public class PropR
{
	public int price;

	public int fullDamage;

	private int count;

	private int damage;

	public PropR(int price, int fullDamage)
	{
		this.price = price;
		this.fullDamage = fullDamage;
	}

	public int getCount()
	{
		return this.count;
	}

	public void setCount(int count, bool save)
	{
		this.count = count;
	}

	public int getDamage()
	{
		return this.damage;
	}

	public void setDamage(int damage, bool save)
	{
		this.damage = damage;
	}
}
