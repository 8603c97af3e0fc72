/*
 * Orbits this object around its parent's position about axis, at speed degrees per second.
 */
using UnityEngine;

public class roateAround : MonoBehaviour {
	
	public Vector3 axis;
    public int speed = 20;
	
	void Start () {
	
	}
	
    void FixedUpdate() {
		transform.RotateAround(transform.parent.position, axis, speed * Time.deltaTime);
    }
}
