using UnityEngine;

/// <summary>
/// Sits on a star. While gravityOn is set, pulls every satellite (tag "object", with a Rigidbody)
/// toward the star, stronger the nearer it is.
/// </summary>
public class Gravity : MonoBehaviour {

	public bool gravityOn;

	// Strength of the inverse-square pull: a satellite dropped 10 units away reaches the star in
	// under two seconds.
	const float pull = 400f;

	void FixedUpdate () {
		if(gravityOn){
			GameObject[] satellites = GameObject.FindGameObjectsWithTag("object");

			foreach(GameObject satellite in satellites){
				if(satellite.rigidbody != null){
					Vector3 toStar = transform.position - satellite.transform.position;
					float distance = toStar.magnitude;
					satellite.rigidbody.AddForce(toStar.normalized * (pull / (distance * distance)));
				}
			}
		}
	}
}
