using UnityEngine;

/// <summary>
/// While isShake is on, the camera jumps a little around where it rests each frame; once it is
/// off, the camera is back where it rested.
/// </summary>
public class cameraShake : MonoBehaviour {

	public bool isShake;

	Vector3 restPosition;

	void Start () {
		restPosition = transform.position;
	}

	void Update () {
		if(isShake){
			transform.position = restPosition + Random.insideUnitSphere * 0.3f;
		}else{
			transform.position = restPosition;
		}
	}
}
