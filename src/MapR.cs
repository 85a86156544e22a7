/// <summary>
/// A map's scene name, map1 to map3 as Host registers them.
/// </summary>
public class MapR
{
	public string name;

	public MapR(string name)
	{
		this.name = name;
	}
}
