/*
 * Pops a panel in each time its object is enabled. It starts invisible at zero scale, then one of
 * three randomly chosen grow animations fades it in over about a third of a second. Disabling
 * resets scale, alpha and position, so the next enable animates again.
 */
using System;
using System.Collections;
using UnityEngine;

public class UItransform : MonoBehaviour
{
	private UIPanel panel;

	private void Awake()
	{
		this.panel = base.GetComponent<UIPanel>();
		// Hidden in Awake so the first enable also starts from nothing.
		this.panel.alpha = 0f;
		base.gameObject.transform.localScale = Vector3.zero;
	}

	private void OnEnable()
	{
		base.StartCoroutine(this.Show(base.gameObject));
	}

	private void OnDisable()
	{
		this.panel.alpha = 0f;
		base.gameObject.transform.localScale = Vector3.zero;
		base.gameObject.transform.position = Vector3.zero;
	}

	private IEnumerator Show(GameObject game)
	{
		this.panel.alpha = 1f;
		float timer = 0f;
		// Range with int bounds excludes the upper bound, so r is 0, 1 or 2: uniform growth,
		// growth from zero width, or growth from zero height.
		int r = UnityEngine.Random.Range(0, 3);
		if (r == 0)
		{
			// Each loop tests the axis that starts at zero. Lerp clamps once timer passes 1, so
			// that axis reaches exactly 1 and ends the loop.
			while (game.transform.localScale.x < 1f)
			{
				yield return 1f;
				timer += Time.deltaTime * 3f;
				game.transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, timer);
				this.panel.alpha = Mathf.Lerp(0f, 1f, timer);
			}
		}
		else if (r == 1)
		{
			while (game.transform.localScale.x < 1f)
			{
				yield return 1f;
				timer += Time.deltaTime * 3f;
				game.transform.localScale = Vector3.Lerp(new Vector3(0f, 1f, 1f), Vector3.one, timer);
				this.panel.alpha = Mathf.Lerp(0f, 1f, timer);
			}
		}
		else if (r == 2)
		{
			while (game.transform.localScale.y < 1f)
			{
				yield return 1f;
				timer += Time.deltaTime * 3f;
				game.transform.localScale = Vector3.Lerp(new Vector3(1f, 0f, 1f), Vector3.one, timer);
				this.panel.alpha = Mathf.Lerp(0f, 1f, timer);
			}
		}
		// Snaps to full scale and the world origin once growth ends.
		game.transform.localScale = Vector3.one;
		game.transform.position = Vector3.zero;
		yield break;
	}
}
