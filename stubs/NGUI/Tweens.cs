// Stand-in for NGUI's tweeners: TweenPosition moves localPosition and TweenAlpha moves a value from
// `from` to `to` over `duration` seconds, forward or back, as frames pass.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction;

	public void PlayForward()
	{
		direction = 1;
	}

	public void PlayReverse()
	{
		direction = -1;
	}

	public void ResetToBeginning()
	{
		factor = 0f;
		Sample(factor);
	}

	void Update()
	{
		if (direction == 0)
		{
			return;
		}
		factor = Mathf.Clamp01(factor + direction * Time.deltaTime / duration);
		Sample(factor);
		if (factor == 0f || factor == 1f)
		{
			direction = 0;
		}
	}

	protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor)
	{
		transform.localPosition = from + (to - from) * factor;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	public float value = 1f;

	protected override void Sample(float factor)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
