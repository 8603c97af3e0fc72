/*
 * Launches the player's satellite. Start picks a prefab by scene name. While no satellite is
 * alive, a left click on empty space spawns one at the cursor, a fixed depth in front of the
 * camera. The spawned object is renamed "planet(Clone)", the name the other scripts search for,
 * and Update marks the satellite dead again once no object of that name exists. Launches stop once
 * attemps of them have been made.
 */
using UnityEngine;

public class slingshot : MonoBehaviour {

	/// <summary>
	/// Assigned in the Inspector; Start replaces it only for the scene names it lists.
	/// </summary>
	public GameObject Planet_one;

	/// <summary>
	/// Spawns made so far, compared against attemps; it is never reset, so attemps caps launches
	/// for the component's lifetime.
	/// </summary>
	int counter;

	/// <summary>
	/// Distance from the camera at which the cursor is turned into a world point; with 35, the
	/// satellite appears 35 units into the scene under the cursor.
	/// </summary>
	public int mousePosZ = 35;
	public int attemps = 3;
	/// <summary>
	/// Counts up with counter, public so the UI can show it.
	/// </summary>
	public int launchedSats;
	bool isAlive;

	private Vector3 vel;
	private Vector3 perpVel;

	void Awake(){

	}

	void Start () {

		if(Application.loadedLevelName == "game01_01" || Application.loadedLevelName == "game01_02" || Application.loadedLevelName == "game01_03"){
			Planet_one = (GameObject) Resources.Load("Prefabs/satelite_blue");
		}

		if(Application.loadedLevelName == "game02_01" || Application.loadedLevelName == "game02_02" || Application.loadedLevelName == "game02_03" || Application.loadedLevelName == "game02_04"){
			Planet_one = (GameObject) Resources.Load("Prefabs/satelite_orange");
		}

		if(Application.loadedLevelName == "game03_01" || Application.loadedLevelName == "game03_02" || Application.loadedLevelName == "game03_03" || Application.loadedLevelName == "game03_04"){
			Planet_one = (GameObject) Resources.Load("Prefabs/satelite_purple");
		}

		if(Application.loadedLevelName == "game04_01" || Application.loadedLevelName == "game04_02" || Application.loadedLevelName == "game04_03" || Application.loadedLevelName == "game04_04" || Application.loadedLevelName == "game04_05" || Application.loadedLevelName == "game04_06"){
			Planet_one = (GameObject) Resources.Load("Prefabs/satelite_red");
		}

		if(Application.loadedLevelName == "game05_01" || Application.loadedLevelName == "game05_02" || Application.loadedLevelName == "game05_03" || Application.loadedLevelName == "game05_04" || Application.loadedLevelName == "game05_05" || Application.loadedLevelName == "game05_06"){
			Planet_one = (GameObject) Resources.Load("Prefabs/satelite_green");
		}

	}
	
	void Update () {
		
		// Spawning is tried before the liveness check. A satellite made this frame is then found
		// by name and stays marked alive.
		if(isAlive == false)
			instance();

		if (!GameObject.Find ("planet(Clone)"))
						isAlive = false;

	}

	void instance(){
		
		if (Input.GetMouseButtonDown (0)) {

			if (!GameObject.Find ("planet(Clone)")) {

				Vector3 mousePos = Input.mousePosition; 
				mousePos.z = mousePosZ;
				Vector3 spawnPos = Camera.main.ScreenToWorldPoint(mousePos);

				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// Any collider under the cursor blocks the launch, so clicks meant for stars do
				// not spawn a satellite.
				if(Physics.Raycast(ray, out hit , 100)){
					//DO NOTHING
				}else{

					if(counter < attemps){

					GameObject planet = Instantiate(Planet_one, spawnPos, Quaternion.identity) as GameObject;
					// Set explicitly so every colour of prefab answers to the same name lookup.
					planet.name = "planet(Clone)";
						counter++;
						isAlive = true;

						//Counting sats added to display on ui
						launchedSats++;
					}	
				}//raycast
			}//find
		}//getmousedown
	}//instance

}
