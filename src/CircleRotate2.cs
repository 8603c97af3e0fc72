/*
 * Spins the object two degrees per second; down times negative two points up.
 */
using UnityEngine;

public class CircleRotate2 : MonoBehaviour
{
	public void Update()
	{
		this.transform.Rotate(Vector3.down * Time.deltaTime * -2f);
	}
}
