using UnityEngine;

/// <summary>
/// Removes every object tagged "deadZone" once the total score equals exactly 370; a score that
/// skips over 370 never triggers it.
/// </summary>
public class destroyDeadZone : MonoBehaviour {
	
	int totalSc;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// The lookup by name runs every frame, and it fails if no "GameController" object exists.
		totalSc = GameObject.Find("GameController").GetComponent<scoreHub>().totalscore;

			if(totalSc == 370){
				GameObject [] deadZone = GameObject.FindGameObjectsWithTag("deadZone");
				foreach(GameObject deadZ in deadZone){
				Destroy(deadZ.gameObject);
				}
			}
	
	}
	
	
}
