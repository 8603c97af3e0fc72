/*
 * Destroys its game object deadTime seconds after the component awakes.
 */
using UnityEngine;

public class DeadTime : MonoBehaviour
{
	public float deadTime;

	public void Awake()
	{
		Destroy(this.gameObject, this.deadTime);
	}
}
