using UnityEngine;

/// <summary>
/// Spawns the levelTouchEffect prefab at this object's position when it is clicked.
/// </summary>
public class TouchEffect : MonoBehaviour {
	
	GameObject touchEffect;
	
	// Use this for initialization
	void Start () {
		touchEffect = (GameObject)Resources.Load("Prefabs/levelTouchEffect");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnMouseDown(){
		// Instantiate fails if the prefab path did not load in Start.
		Instantiate(touchEffect,transform.position, Quaternion.identity);
	}
}
