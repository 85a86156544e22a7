/*
 * Reports whether this client is master. Without multiplayer it is always master and writes to
 * isMaster are ignored, so m_IsMaster matters only while isMultiplayer is true.
 */
using UnityEngine;

public class vp_Gameplay
{
	public static bool isMultiplayer;

	protected static bool m_IsMaster = true;

	public static bool isMaster
	{
		get
		{
			if (!vp_Gameplay.isMultiplayer)
			{
				return true;
			}
			return vp_Gameplay.m_IsMaster;
		}
		set
		{
			if (!vp_Gameplay.isMultiplayer)
			{
				return;
			}
			vp_Gameplay.m_IsMaster = value;
		}
	}
}
