/*
 * Sets g's material to ten percent alpha once, reassigning a modified copy of the color struct.
 */
using UnityEngine;

public class transp : MonoBehaviour
{
	public GameObject g;

	public void Start()
	{
		Color color = this.g.renderer.material.color;
		color.a = 0.1f;
		this.g.renderer.material.color = color;
	}

	public  void Update()
	{
	}
}
