/*
 * Holds three named maps and the map currently chosen. curMapIndex is 1-based and GetMapByIndex is
 * 0-based, so a curMapIndex of 2 corresponds to GetMapByIndex(1), map2.
 */
using UnityEngine;

public class MapManagerR
{
	/// <summary>1-based.</summary>
	public int curMapIndex = 1;

	private MapR[] maps = new MapR[] { new MapR("map1"), new MapR("map2"), new MapR("map3") };

	public GameObject[] mapsPref;

	/// <summary>0-based.</summary>
	public MapR GetMapByIndex(int index)
	{
		return this.maps[index];
	}

	public void SetMapsPref(GameObject[] mapsPref)
	{
		this.mapsPref = mapsPref;
	}
}
