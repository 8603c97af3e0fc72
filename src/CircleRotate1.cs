/*
 * Spins the object around its up axis at fifteen degrees per second.
 */
using UnityEngine;

public class CircleRotate1 : MonoBehaviour
{
	public void Update()
	{
		this.transform.Rotate(Vector3.up * Time.deltaTime * 15f);
	}
}
