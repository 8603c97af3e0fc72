using UnityEngine;

public class transp : MonoBehaviour
{
	public GameObject g;

	public void Start()
	{
		// Sets alpha to 0.1 and keeps the existing RGB.
		float alpha = 0.1f;
		// Reading renderer.material gives this object its own material instance, so shared
		// materials stay unchanged.
		Color color = this.g.renderer.material.color;
		float assignedAlpha;
		color.a = assignedAlpha = alpha;
		Color assignedColor;
		this.g.renderer.material.color = assignedColor = color;
	}

	public  void Update()
	{
	}
}
