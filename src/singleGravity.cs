/*
 * Handles the player's controls for gravity, orbit slowing and a hyperspace toggle, using the
 * mouse in the Windows editor and one-, two- or three-finger touches elsewhere. Start loads the
 * effect prefabs and sound clips, and Update polls the four mouse handlers before the touch
 * handler. Each touch gesture starts a coroutine that repeats a mouse action. All handlers share
 * scene state found by name or tag: the object named "planet(Clone)", stars tagged "star" carrying
 * a Gravity component, and child rings named "gravityRing". The public flags sinGravity,
 * onoffGravity and hyperS switch the star-picking, gravity-off and hyperspace features on for a
 * level.
 */
using UnityEngine;
using System.Collections;

public class singleGravity : MonoBehaviour {

	private GameObject orbitShine;
	private GameObject planet;
	private GameObject trails;
	private GameObject lights;
	private TrailRenderer lines;
	private GameObject whiteStar;

	public string starName;

	private GameObject wormholeOut;
	private AudioClip orbitDown;
	private AudioClip noGravity;
	private AudioClip snglGrav;
	private AudioClip hyperspc;
	public bool onoffGravity;
	public bool sinGravity;
	public bool hyperS;

	/// <summary>
	/// Snapshot of the frame's touches; touchinputs refreshes it every frame and each touch
	/// coroutine clears it when it finishes.
	/// </summary>
	int touchCount = 0;
	Touch[] touches;
	Touch[] touchesNew;

	void Start () {
		orbitShine = Resources.Load ("Prefabs/orbitEffect") as GameObject;
		orbitDown = Resources.Load ("Sounds/orbit_down") as AudioClip;
		whiteStar = Resources.Load ("Prefabs/starSmalls/starSmall_white") as GameObject;
		wormholeOut = Resources.Load ("Prefabs/wormholeOut") as GameObject;

		noGravity = Resources.Load ("Sounds/noGrav") as AudioClip;
		snglGrav = Resources.Load ("Sounds/singGrav") as AudioClip;
		hyperspc = Resources.Load ("Sounds/hyperspace") as AudioClip;
	}

	void Update () {

		singGravity ();
		onOffGravity ();
		lowOrbit ();
		hyperspace ();
		
		touchinputs ();

	}

	void touchinputs(){
		touchCount = Input.touchCount;
		touches = Input.touches;

		// The checks run once a frame, so each gesture starts its action once.
		if (touchCount > 0) {

			// A single finger that has just touched down starts the orbit-slowing coroutine; this
			// needs no feature flag.
			if (Input.GetTouch (0).phase == TouchPhase.Began && touches.Length == 1 && touches.Length != 2 && touches.Length != 3 && touchCount == 1 && touchCount != 2 && touchCount != 3) {
				StartCoroutine (lowtheorbit_touch ());
			}

			// The second finger's Began phase fires once, when exactly two fingers are down and
			// onoffGravity is set.
			if (touches.Length == 2 && touches.Length != 1 && touches.Length != 3 && 
			    touchCount == 2 && touchCount != 1 && touchCount != 3 && onoffGravity &&
			    Input.GetTouch (1).phase == TouchPhase.Began) {
				StartCoroutine (noGrav_touch ());
			}
			
			if (touches.Length == 3 && touches.Length != 2 && touches.Length != 1 && 
			    touchCount == 3 && touchCount != 2 && touchCount != 1 && hyperS &&
			    Input.GetTouch (2).phase == TouchPhase.Began) {
			    StartCoroutine (hyperspace_touch ());
			}



		}


	}


	/// <summary>
	/// Left click with sinGravity set: a ray up to 100 units that hits a collider tagged
	/// "onOffGravity" makes its parent's Gravity the only one switched on, so exactly one star
	/// pulls afterwards.
	/// </summary>
	void singGravity(){
		if (Input.GetMouseButtonDown (0) && sinGravity) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit, 100)) {
				if (hit.collider.gameObject.tag == "onOffGravity") {
					GameObject[] allstars = GameObject.FindGameObjectsWithTag("star");

				    foreach (GameObject star in allstars){
						star.GetComponent<Gravity>().gravityOn = false;
						// Removes each star's ring, so only the newly chosen star shows one.
						Destroy(GameObject.Find(star.gameObject.transform.name + "/gravityRing"));
					}

					hit.collider.gameObject.GetComponentInParent<Gravity>().gravityOn = true;

					GameObject ring = Instantiate(Resources.Load("Prefabs/gravityRing") as GameObject, hit.collider.gameObject.transform.position, Quaternion.identity) as GameObject;
					ring.name = "gravityRing";
					// The ring is parented under the clicked collider's parent so that a later
					// lookup of that parent's name plus "/gravityRing" can find and destroy it.
					ring.transform.parent = hit.collider.gameObject.transform.parent.transform;

					AudioSource.PlayClipAtPoint(snglGrav, Camera.main.transform.position, 1);
				}
			}
		}
	}

	void onOffGravity(){
		// Right click, only in the Windows editor and only when onoffGravity is set.
		if (Input.GetMouseButtonDown (1) && Application.platform == RuntimePlatform.WindowsEditor && onoffGravity == true) { //Right Click (a side the left/raycats gravity)
			GameObject[] allstars = GameObject.FindGameObjectsWithTag("star");
			
			foreach (GameObject star in allstars){

				// A star with gravity on is switched off and its ring removed. A star with gravity
				// off is switched on only when it is the scene's only star, so a one-star level
				// toggles on each click. With two stars, one on, the on star goes off and the
				// other stays off.
				if(star.GetComponent<Gravity>().gravityOn == true){ //on in one of those
					star.GetComponent<Gravity>().gravityOn = !star.GetComponent<Gravity>().gravityOn;
					AudioSource.PlayClipAtPoint(noGravity, Camera.main.transform.position, 1);
					
					if(GameObject.Find(star.transform.name + "/gravityRing")){
						Destroy(GameObject.Find(star.transform.name + "/gravityRing"));
					}

				}else{
					GameObject[] gravityOnly = GameObject.FindGameObjectsWithTag("star");

					  if(gravityOnly.Length == 1){
						star.GetComponent<Gravity>().gravityOn = !star.GetComponent<Gravity>().gravityOn; //off a single one
						AudioSource.PlayClipAtPoint(noGravity, Camera.main.transform.position, 1);
					  }
				}
			}
		}
	}

	/// <summary>
	/// Left click while the planet is moving, only in the Windows editor: a click on empty space
	/// slows the planet.
	/// </summary>
	void lowOrbit(){
		if (Input.GetMouseButtonDown (0)){
			if(GameObject.Find("planet(Clone)")){
				if(GameObject.Find("planet(Clone)").rigidbody.velocity.magnitude > 0 && Application.platform == RuntimePlatform.WindowsEditor){ 

					RaycastHit hit;
					Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); //Raycast from mouse Pos
					
					// Any collider in the ray's path blocks slowing, so clicks on stars made for
					// singGravity do not also slow the planet.
					if(Physics.Raycast(ray, out hit, 100)){
						//If raycast hits -- do nothing
					}else{
						// Dividing by 1.05 cuts the speed by about 4.8%, for example 10 to about
						// 9.52, without changing its direction.
						GameObject.Find("planet(Clone)").rigidbody.velocity /=1.05f; //Else change velocity
								
						Vector3 plPos = GameObject.Find("planet(Clone)").transform.position;

						Instantiate(orbitShine, plPos, Quaternion.identity);
						AudioSource.PlayClipAtPoint(orbitDown, Camera.main.transform.position, 1);

					}					
				}				
			}
		}
		
	}//endlowOrbit

	/// <summary>
	/// Middle click in the Windows editor with hyperS set needs a planet and scene objects named
	/// "trails" and "lights".
	/// </summary>
	void hyperspace(){
		if (Input.GetMouseButtonDown (2) && GameObject.Find ("planet(Clone)") && Application.platform == RuntimePlatform.WindowsEditor && hyperS == true) {

			planet = GameObject.Find("planet(Clone)");
			trails = GameObject.Find("trails");
			lights = GameObject.Find("lights");
			
			// Each part's enabled state is flipped rather than set, so one press hides the planet,
			// its trail, the light and the particles, and the next press shows them again.
			planet.renderer.enabled = !planet.renderer.enabled;
			planet.GetComponent<TrailRenderer>().enabled = !planet.GetComponent<TrailRenderer>().enabled;
			lights.GetComponent<Light>().enabled = !lights.GetComponent<Light>().enabled;
			trails.GetComponent<ParticleSystem>().renderer.enabled = !trails.GetComponent<ParticleSystem>().renderer.enabled;
			
			Instantiate(wormholeOut, planet.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(hyperspc, Camera.main.transform.position, 1); //3rd Arg er Volume - 0226
			
		}
	}

	/// <summary>
	/// Waits 0.15 s, then casts the ray from Input.mousePosition, not from the stored touches.
	/// </summary>
	IEnumerator lowtheorbit_touch (){

		touchesNew = touches;

		yield return new WaitForSeconds(0.15f);

		if (GameObject.Find ("planet(Clone)") && GameObject.Find ("planet(Clone)").rigidbody.velocity.magnitude > 0) {
						
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition); //Raycast from mouse Pos
			RaycastHit hit;

			if(Physics.Raycast(ray, out hit, 100)){
				//THEN DO NOTHING
			}else{
				//ELSE CHANGES VELOCITY
				GameObject.Find("planet(Clone)").rigidbody.velocity /=1.1f;

				Vector3 plPos = GameObject.Find("planet(Clone)").transform.position;
				
				Instantiate(orbitShine, plPos, Quaternion.identity);
				AudioSource.PlayClipAtPoint(orbitDown, Camera.main.transform.position, 1);
			}							
		}					

		// Empties the stored touches and zeroes the counter when the coroutine ends.
		System.Array.Clear (touches, 0, touches.Length);
		System.Array.Clear (touchesNew, 0, touchesNew.Length);
		touchCount = 0;

	}//lowtheorbittouch endline

	//double touch
	IEnumerator noGrav_touch (){

		touchesNew = touches;
		
		yield return new WaitForSeconds(0.0f);
		GameObject[] allstars = GameObject.FindGameObjectsWithTag("star");
		
		foreach (GameObject star in allstars){
			if(star.GetComponent<Gravity>().gravityOn == true){
				star.GetComponent<Gravity>().gravityOn = !star.GetComponent<Gravity>().gravityOn;
				AudioSource.PlayClipAtPoint(noGravity, Camera.main.transform.position, 1);
							
				if(GameObject.Find(star.transform.name + "/gravityRing")){
					Destroy(GameObject.Find(star.transform.name + "/gravityRing"));
						}
			}else{
				GameObject[] stars = GameObject.FindGameObjectsWithTag("star");
						
					if(stars.Length == 1){
						star.GetComponent<Gravity>().gravityOn = !star.GetComponent<Gravity>().gravityOn; //off a single one
						AudioSource.PlayClipAtPoint(noGravity, Camera.main.transform.position, 1);
			  }
			}
		}

		System.Array.Clear (touches, 0, touches.Length);
		System.Array.Clear (touchesNew, 0, touchesNew.Length);
		touchCount = 0;

	}//no grav on two fingers endline

	/// <summary>
	/// Repeats the middle-click toggle with no platform check. The planet is looked up only after
	/// the zero-second wait.
	/// </summary>
	IEnumerator hyperspace_touch (){
		
		touchesNew = touches;
		
		yield return new WaitForSeconds(0.0f);
		if (GameObject.Find ("planet(Clone)")) {
			planet = GameObject.Find("planet(Clone)");
			trails = GameObject.Find("trails");
			lights = GameObject.Find("lights");
			
		    planet.renderer.enabled = !planet.renderer.enabled;
			planet.GetComponent<TrailRenderer>().enabled = !planet.GetComponent<TrailRenderer>().enabled;
			lights.GetComponent<Light>().enabled = !lights.GetComponent<Light>().enabled;
			trails.GetComponent<ParticleSystem>().renderer.enabled = !trails.GetComponent<ParticleSystem>().renderer.enabled;
			 
			Instantiate(wormholeOut, planet.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(hyperspc, Camera.main.transform.position, 1); //3rd Arg er Volume - 0226
		}
		System.Array.Clear (touches, 0, touches.Length);
		System.Array.Clear (touchesNew, 0, touchesNew.Length);
		touchCount = 0;
		
	}//hyper space endline


}
