// Stand-in for the NGUI widgets: button, panel, label, sprite, slider and scale tween.
using System;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;

	public Color color;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UISlider : MonoBehaviour
{
	private float current;

	/// <summary>Called each time the value is set.</summary>
	public Action onChange;

	public float value
	{
		get => this.current;
		set
		{
			this.current = value;
			this.onChange?.Invoke();
		}
	}
}

/// <summary>Scales its object from `from` to `to` over its duration, in real time as NGUI tweens do.</summary>
public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.zero;

	public Vector3 to = Vector3.one;

	public float duration = 0.3f;

	private float factor = 1f;

	public void ResetToBeginning()
	{
		this.factor = 0f;
		base.transform.localScale = this.from;
	}

	public void PlayForward()
	{
		this.factor = Math.Min(this.factor, 0.999f);
	}

	private void Update()
	{
		if (this.factor < 1f)
		{
			this.factor = Math.Min(1f, this.factor + Time.unscaledDeltaTime / this.duration);
			base.transform.localScale = Vector3.Lerp(this.from, this.to, this.factor);
		}
	}
}
