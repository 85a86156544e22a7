using UnityEngine;

/// <summary>
/// The win and lose banners.
/// </summary>
public class QDT : MonoBehaviour
{
	public static QDT qdt;

	public GameObject win;

	public GameObject lose;

	private void Awake()
	{
		QDT.qdt = this;
	}

	public void ShowResult(bool bShow, bool bWin)
	{
		this.win.SetActive(bShow && bWin);
		this.lose.SetActive(bShow && !bWin);
	}
}
