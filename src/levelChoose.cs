/*
 * Runs the galaxy and stage select screen. Awake reads unlock flags from PlayerPrefs and swaps
 * lock covers for stage objects. Start restores the galaxy chosen last time. Update turns left
 * clicks into actions by raycasting and matching the hit object's name or tag: a big star selects
 * a galaxy and saves it as lastLoadedLevel, a small star fades out and loads the scene whose name
 * matches the stage key, a lock shows a warning, and a center star spawns an explosion. Every
 * frame, changeColor moves the camera background toward colorBack through waitColor coroutines
 * that share the field t.
 */
using UnityEngine;
using System.Collections;

public class levelChoose : MonoBehaviour {
	
	/// <summary>
	/// Alpha tween on the "fader" object. Playing it forward fades the screen in on entry, and
	/// playing it in reverse fades the screen out before waitLevelEffect loads a scene.
	/// </summary>
	private TweenAlpha fade;
	
	private AudioSource choose01Sound;
	private AudioSource choose02Sound;
	
	public GameObject starCenter01;
	public GameObject starCenter02;
	public GameObject starCenter03;
	public GameObject starCenter04;
	public GameObject starCenter05;
	
	private int selectCounter = 0;
	
	/// <summary>
	/// Target background colour. Start and the big-star clicks set it, and changeColor drives the
	/// camera toward it on every frame.
	/// </summary>
	private Color colorBack;
	/// <summary>
	/// With duration at 1, each running waitColor adds Time.deltaTime to t on its first step, so at
	/// 60 fps t grows by about 0.017 per new coroutine.
	/// </summary>
	private float duration = 1.0f;
	/// <summary>
	/// Lerp fraction shared by every waitColor coroutine. It only resets to 0 when one of them
	/// finishes its one-second wait.
	/// </summary>
	private float t = 0.0f;
	/// <summary>
	/// Galaxy index from 1 to 5 that selects which center star, marker prefab and background Start
	/// restores.
	/// </summary>
	private int lastLoadedLevel;
	
	private bool openLevels = true;
	
	public UILabel levelName;
	
	public GameObject warning;
	
	/// <summary>
	/// Stage objects for each galaxy. Awake shows one only when its PlayerPrefs key holds 1.
	/// </summary>
	public GameObject game01_02;
	public GameObject game01_03;
	
	public GameObject game02_02;
	public GameObject game02_03;
	public GameObject game02_04;
	
	public GameObject game03_02;
	public GameObject game03_03;
	public GameObject game03_04;
	
	public GameObject game04_02;
	public GameObject game04_03;
	public GameObject game04_04;
	public GameObject game04_05;
	public GameObject game04_06;

	public GameObject game05_02;
	public GameObject game05_03;
	public GameObject game05_04;
	public GameObject game05_05;
	public GameObject game05_06;
	public GameObject game05_07;
	public GameObject game05_08;
    public GameObject game05_09;
	
	/// <summary>
	/// Lock covers that sit over the stages. Awake hides a cover when its matching stage is
	/// unlocked.
	/// </summary>
	public GameObject lock01_02;
	public GameObject lock01_03;
	
	public GameObject lock02_02;
	public GameObject lock02_03;
	public GameObject lock02_04;
	
	public GameObject lock03_02;
	public GameObject lock03_03;
	public GameObject lock03_04;
	
	public GameObject lock04_02;
	public GameObject lock04_03;
	public GameObject lock04_04;
	public GameObject lock04_05;
	public GameObject lock04_06;
	
	public GameObject lock05_02;
	public GameObject lock05_03;
	public GameObject lock05_04;
    public GameObject lock05_05;
    public GameObject lock05_06;
	
	public GameObject starCenterExplosion01;
	public GameObject starCenterExplosion02;
	public GameObject starCenterExplosion03;
	public GameObject starCenterExplosion04;
	public GameObject starCenterExplosion05;

	private AudioClip error;
	private AudioClip burst;
	private AudioClip starChs;
	
	
	void Awake () {
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run falls back to galaxy 1.
		lastLoadedLevel = PlayerPrefs.GetInt("lastLoadedLevel");
		if (lastLoadedLevel == 0) {
			lastLoadedLevel = 1;
		}
		
		// Writing the first stage's flag on every load keeps that stage permanently unlocked
		// without having to earn it.
		PlayerPrefs.SetInt("game01_01", 1);
		
		// Only a stored value of exactly 1 unlocks a stage. Any other value, including a missing
		// key, leaves the lock and stage as the scene set them up.
		if (PlayerPrefs.GetInt ("game01_02") == 1) {
			lock01_02.SetActive(false);
			game01_02.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game01_03") == 1) {
			lock01_03.SetActive(false);
			game01_03.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("game02_01") == 1) {
			// The first stage of galaxies 2 to 5 is unlocked by name through GameObject.Find,
			// which only returns active objects and gives null otherwise. So when the flag is 1,
			// an active object named "lock02" must exist here, or SetActive throws.
			GameObject.Find("lock02").SetActive(false);
		}
		if (PlayerPrefs.GetInt ("game02_02") == 1) {
			lock02_02.SetActive(false);
			game02_02.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game02_03") == 1) {
			lock02_03.SetActive(false);
			game02_03.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game02_04") == 1) {
			lock02_04.SetActive(false);
			game02_04.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("game03_01") == 1) {
			GameObject.Find("lock03").SetActive(false);
		}
		if (PlayerPrefs.GetInt ("game03_02") == 1) {
			lock03_02.SetActive(false);
			game03_02.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game03_03") == 1) {
			lock03_03.SetActive(false);
			game03_03.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game03_04") == 1) {
			lock03_04.SetActive(false);
			game03_04.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("game04_01") == 1) {
			GameObject.Find("lock04").SetActive(false);
		}
		if (PlayerPrefs.GetInt ("game04_02") == 1) {
			lock04_02.SetActive(false);
			game04_02.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game04_03") == 1) {
			lock04_03.SetActive(false);
			game04_03.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game04_04") == 1) {
			lock04_04.SetActive(false);
			game04_04.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game04_05") == 1) {
			lock04_05.SetActive(false);
			game04_05.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game04_06") == 1) {
			lock04_06.SetActive(false);
			game04_06.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("game05_01") == 1) {
			GameObject.Find("lock05").SetActive(false);
		}
		if (PlayerPrefs.GetInt ("game05_02") == 1) {
			lock05_02.SetActive(false);
			game05_02.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game05_03") == 1) {
			lock05_03.SetActive(false);
			game05_03.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game05_04") == 1) {
			lock05_04.SetActive(false);
			game05_04.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game05_05") == 1) {
			lock05_05.SetActive(false);
			game05_05.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("game05_06") == 1) {
			lock05_06.SetActive(false);
        	game05_06.SetActive(true);
		}
	}

	void Start() {
		
		// Loading with "as AudioClip" yields null instead of throwing if a resource path does not
		// resolve to a clip.
		burst = Resources.Load("Sounds/burst") as AudioClip;
		starChs = Resources.Load("Sounds/selectStar") as AudioClip;
		
		// An object named "fader" with a TweenAlpha must be in the scene. Playing it forward fades
		// in the newly loaded screen.
		fade = GameObject.Find ("fader").GetComponent<TweenAlpha>();
		fade.PlayForward();
		
		// The two selection sources belong to the audioManager object and are only borrowed here
		// to play them.
		choose01Sound = GameObject.Find("audioManager").GetComponent<audioManager>().choose01Sound;
		choose02Sound = GameObject.Find("audioManager").GetComponent<audioManager>().choose02Sound;

		// Each case places the big selection marker at a fixed x for its galaxy (-7.27, -3.6,
		// -0.1, 3.4, 6.9, all at y -17.3). It also sets colorBack equal to the camera background
		// so changeColor starts no transition on the first frame. A stored value outside 1 to 5
		// matches no case.
		if (lastLoadedLevel == 1) {
			starCenter01.SetActive(true);
			GameObject starGO = (GameObject)Resources.Load("Prefabs/selectStarBig01");
			Instantiate(starGO, new Vector3(-7.27f, -17.3f, 0), Quaternion.identity);
			Camera.main.backgroundColor = new Color32(10,15,28,255);
			colorBack = Camera.main.backgroundColor;
		}
		if (lastLoadedLevel == 2) {
			starCenter02.SetActive(true);
			GameObject starGO = (GameObject)Resources.Load("Prefabs/selectStarBig02");
			Instantiate(starGO, new Vector3(-3.6f, -17.3f, 0), Quaternion.identity);
			Camera.main.backgroundColor = new Color32(26,20,10,255);
			colorBack = Camera.main.backgroundColor;
		}
		if (lastLoadedLevel == 3) {
			starCenter03.SetActive(true);
			GameObject starGO = (GameObject)Resources.Load("Prefabs/selectStarBig03");
			Instantiate(starGO, new Vector3(-0.1f, -17.3f, 0), Quaternion.identity);
			Camera.main.backgroundColor = new Color32(26,10,23,255);
			colorBack = Camera.main.backgroundColor;
		}
		if (lastLoadedLevel == 4) {
			starCenter04.SetActive(true);
			GameObject starGO = (GameObject)Resources.Load("Prefabs/selectStarBig04");
			Instantiate(starGO, new Vector3(3.4f, -17.3f, 0), Quaternion.identity);
			Camera.main.backgroundColor = new Color32(26,10,10,255);
			colorBack = Camera.main.backgroundColor;
		}
		if (lastLoadedLevel == 5) {
			starCenter05.SetActive(true);
			GameObject starGO = (GameObject)Resources.Load("Prefabs/selectStarBig05");
			Instantiate(starGO, new Vector3(6.9f, -17.3f, 0), Quaternion.identity);
			Camera.main.backgroundColor = new Color32(10,23,26,255);
			colorBack = Camera.main.backgroundColor;
		}
		// This clip is only used by onLockClick, which plays it when a lock cover is clicked.
		error = Resources.Load("Sounds/error") as AudioClip;
		
	}
	
	void Update() {
		
		// Only the first collider within 100 units of the camera along the mouse ray counts. All
		// of the checks below compare against that one hit object.
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray,out hit, 100)){
				if(hit.collider.gameObject.name == "starBig01"){
					// FindGameObjectWithTag returns one active object with the tag. The old marker
					// is destroyed before the new one is spawned at the clicked star's position,
					// so one marker is shown at a time.
					GameObject go = GameObject.FindGameObjectWithTag("selectStar");
					Destroy(go);
					GameObject selStar = (GameObject)Resources.Load("Prefabs/selectStarBig01");
					Instantiate(selStar, hit.collider.gameObject.transform.position, Quaternion.identity);
					
					// An active object tagged "star" must exist, or GetComponent on the null
					// result throws. Its tween is rewound, the object is parked at x -40 and then
					// deactivated, so it starts from the beginning the next time it tweens.
					GameObject star = GameObject.FindGameObjectWithTag("star");
					star.GetComponent<TweenPosition>().ResetToBeginning();
					star.transform.position = new Vector3(-40.0f, 0.0f, 0.0f);
					star.SetActive(false);	
					
					// The chosen galaxy's center star is activated and tweened in. The new
					// colorBack takes effect through changeColor at the end of this same Update.
					starCenter01.SetActive(true);
					starCenter01.GetComponent<TweenPosition>().PlayForward();
					levelName.text = "Hoag's";
					colorBack = new Color32(5,9,21,1);
					
					// Saving the choice lets Start restore this galaxy the next time the select
					// scene loads.
					PlayerPrefs.SetInt("lastLoadedLevel", 1);
					// The selection clip plays at a quarter of full volume, at the camera's
					// position.
					AudioSource.PlayClipAtPoint(starChs, Camera.main.transform.position, 0.25f);
				}
				if(hit.collider.gameObject.name == "starBig02"){
					GameObject go = GameObject.FindGameObjectWithTag("selectStar");
					Destroy(go);
					GameObject selStar = (GameObject)Resources.Load("Prefabs/selectStarBig02");
					Instantiate(selStar, hit.collider.gameObject.transform.position, Quaternion.identity);
					
					GameObject star = GameObject.FindGameObjectWithTag("star");
					star.GetComponent<TweenPosition>().ResetToBeginning();
					star.transform.position = new Vector3(-40.0f, 0.0f, 0.0f);
					star.SetActive(false);	
					
					starCenter02.SetActive(true);
					starCenter02.GetComponent<TweenPosition>().PlayForward();
					levelName.text = "Centaurus A";
					colorBack = new Color32(26,20,10,1);
					
					PlayerPrefs.SetInt("lastLoadedLevel", 2);
					AudioSource.PlayClipAtPoint(starChs, Camera.main.transform.position, 0.25f);
				}
				if(hit.collider.gameObject.name == "starBig03"){
					GameObject go = GameObject.FindGameObjectWithTag("selectStar");
					Destroy(go);
					GameObject selStar = (GameObject)Resources.Load("Prefabs/selectStarBig03");
					Instantiate(selStar, hit.collider.gameObject.transform.position, Quaternion.identity);
					
					GameObject star = GameObject.FindGameObjectWithTag("star");
					star.GetComponent<TweenPosition>().ResetToBeginning();
					star.transform.position = new Vector3(-40.0f, 0.0f, 0.0f);
					star.SetActive(false);	
					
					starCenter03.SetActive(true);
					starCenter03.GetComponent<TweenPosition>().PlayForward();
					levelName.text = "Sagittarius A";
					colorBack = new Color32(26,10,23,1);
					
					PlayerPrefs.SetInt("lastLoadedLevel", 3);
					AudioSource.PlayClipAtPoint(starChs, Camera.main.transform.position, 0.25f);
				}
				if(hit.collider.gameObject.name == "starBig04"){
					GameObject go = GameObject.FindGameObjectWithTag("selectStar");
					Destroy(go);
					GameObject selStar = (GameObject)Resources.Load("Prefabs/selectStarBig04");
					Instantiate(selStar, hit.collider.gameObject.transform.position, Quaternion.identity);
					
					GameObject star = GameObject.FindGameObjectWithTag("star");
					star.GetComponent<TweenPosition>().ResetToBeginning();
					star.transform.position = new Vector3(-40.0f, 0.0f, 0.0f);
					star.SetActive(false);
					
					starCenter04.SetActive(true);
					starCenter04.GetComponent<TweenPosition>().PlayForward();
					levelName.text = "The Porpoise";
					colorBack = new Color32(26,10,10,1);
					
					PlayerPrefs.SetInt("lastLoadedLevel", 4);
					AudioSource.PlayClipAtPoint(starChs, Camera.main.transform.position, 0.25f);
				}
				if(hit.collider.gameObject.name == "starBig05"){
					GameObject go = GameObject.FindGameObjectWithTag("selectStar");
					Destroy(go);
					GameObject selStar = (GameObject)Resources.Load("Prefabs/selectStarBig05");
					Instantiate(selStar, hit.collider.gameObject.transform.position, Quaternion.identity);

					GameObject star = GameObject.FindGameObjectWithTag("star");
					star.GetComponent<TweenPosition>().ResetToBeginning();
					star.transform.position = new Vector3(-40.0f, 0.0f, 0.0f);
					star.SetActive(false);						
						
					starCenter05.SetActive(true);
					starCenter05.GetComponent<TweenPosition>().PlayForward();
					levelName.text = "Messier 83";	
					colorBack = new Color32(10,23,26,1);
					
					PlayerPrefs.SetInt("lastLoadedLevel", 5);	
					AudioSource.PlayClipAtPoint(starChs, Camera.main.transform.position, 0.25f);
				}
				// Stage clicks are not gated on unlock state here; a locked stage is blocked by
				// its lock collider, which lies in front of it and takes the raycast hit.
				if(hit.collider.gameObject.name == "starSmall01_01"){
					// Both selection sources play, and then the coroutine fades out and loads the
					// scene whose name equals the stage key. Clicking again within the 1.5-second
					// wait starts another coroutine and another load.
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game01_01"));
				}
				if(hit.collider.gameObject.name == "starSmall01_02"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game01_02"));
				}
				if(hit.collider.gameObject.name == "starSmall01_03"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game01_03"));
				}
				
				if(hit.collider.gameObject.name == "starSmall02_01"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game02_01"));
				}
				if(hit.collider.gameObject.name == "starSmall02_02"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game02_02"));
				}
				if(hit.collider.gameObject.name == "starSmall02_03"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game02_03"));
				}
				if(hit.collider.gameObject.name == "starSmall02_04"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game02_04"));
				}
				
				if(hit.collider.gameObject.name == "starSmall03_01"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game03_01"));
				}
				if(hit.collider.gameObject.name == "starSmall03_02"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game03_02"));
				}
				if(hit.collider.gameObject.name == "starSmall03_03"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game03_03"));
				}
				if(hit.collider.gameObject.name == "starSmall03_04"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game03_04"));
				}
				
				if(hit.collider.gameObject.name == "starSmall04_01"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_01"));
				}
				if(hit.collider.gameObject.name == "starSmall04_02"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_02"));
				}
				if(hit.collider.gameObject.name == "starSmall04_03"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_03"));
				}
				if(hit.collider.gameObject.name == "starSmall04_04"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_04"));
				}
				if(hit.collider.gameObject.name == "starSmall04_05"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_05"));
				}
				if(hit.collider.gameObject.name == "starSmall04_06"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game04_06"));
				}
				
				if(hit.collider.gameObject.name == "starSmall05_01"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_01"));
				}
				if(hit.collider.gameObject.name == "starSmall05_02"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_02"));
				}
				if(hit.collider.gameObject.name == "starSmall05_03"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_03"));
				}
				if(hit.collider.gameObject.name == "starSmall05_04"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_04"));
				}
				if(hit.collider.gameObject.name == "starSmall05_05"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_05"));
				}
				if(hit.collider.gameObject.name == "starSmall05_06"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_06"));
				}
				if(hit.collider.gameObject.name == "starSmall05_07"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_07"));
				}
				if(hit.collider.gameObject.name == "starSmall05_08"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_08"));
				}
				if(hit.collider.gameObject.name == "starSmall05_09"){
					choose01Sound.Play();choose02Sound.Play();
					StartCoroutine (waitLevelEffect("game05_09"));
				}
				
				// The tag is checked separately from the name checks, so any object tagged "lock"
				// triggers the warning whatever its name is.
				if (hit.collider.gameObject.tag == "lock") {
					onLockClick();
				}
				
				if(hit.collider.gameObject.name == "starCenter01"){
					// The explosion prefab is spawned at the clicked center star and the burst
					// clip plays at a quarter of full volume. The center star itself is left in
					// place.
					Instantiate(starCenterExplosion01, hit.collider.gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(burst, Camera.main.transform.position, 0.25f);
				}
				
				if(hit.collider.gameObject.name == "starCenter02"){
					Instantiate(starCenterExplosion02, hit.collider.gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(burst, Camera.main.transform.position, 0.25f);
				}
				
				if(hit.collider.gameObject.name == "starCenter03"){
					Instantiate(starCenterExplosion03, hit.collider.gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(burst, Camera.main.transform.position, 0.25f);
				}
				
				if(hit.collider.gameObject.name == "starCenter04"){
					Instantiate(starCenterExplosion04, hit.collider.gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(burst, Camera.main.transform.position, 0.25f);
				}
				
				if(hit.collider.gameObject.name == "starCenter05"){
					Instantiate(starCenterExplosion05, hit.collider.gameObject.transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(burst, Camera.main.transform.position, 0.25f);
				}
				
			}
		}
		
		// This runs on every frame, even without a click, so a new colorBack starts blending on
		// the frame it is set.
		changeColor(colorBack);
		
	}
	
	/// <summary>
	/// The fade-out gets 1.5 seconds before Application.LoadLevel switches to the scene named by
	/// str. That name must be a scene included in the build.
	/// </summary>
	IEnumerator waitLevelEffect (string str) {
		fade.PlayReverse();
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel(str);
	}
	
	/// <summary>
	/// The code before the yield runs as soon as StartCoroutine is called: one lerp step using the
	/// shared t, then t advances. Example with duration 1 at 60 fps: each frame's new coroutine
	/// lerps by a fraction about 0.017 larger than the one before. One second after the first of
	/// them started, it snaps the background to the target and resets t. The parameter hides the
	/// field of the same name.
	/// </summary>
	IEnumerator waitColor (Color32 colorBack) {
		Camera.main.backgroundColor = Color.Lerp(Camera.main.backgroundColor, colorBack, t);
		t += Time.deltaTime / duration;
		yield return new WaitForSeconds(1.0f);
		Camera.main.backgroundColor = colorBack;
		t = 0.0f;
	}
	
	/// <summary>
	/// While the colours differ, this starts a new waitColor on every frame, so several can run at
	/// once, all sharing t. The cast to Color32 rounds each channel to a byte. Since colorBack only
	/// ever comes from Color32 values or the default colour, the snapped background matches it
	/// exactly, and the comparison then stops new coroutines.
	/// </summary>
	private void changeColor (Color colorBack) {	
		if (Camera.main.backgroundColor != colorBack) {
			StartCoroutine (waitColor((Color32)colorBack));
		}	
	}
	
	/// <summary>
	/// Shows the warning panel and plays the error clip five times at the same moment at full
	/// volume. The warning then slides in and waitForWarning schedules its removal.
	/// </summary>
	public void onLockClick() {
		warning.SetActive (true);
		AudioSource.PlayClipAtPoint(error, Camera.main.transform.position, 1.0f);
		AudioSource.PlayClipAtPoint(error, Camera.main.transform.position, 1.0f);
		AudioSource.PlayClipAtPoint(error, Camera.main.transform.position, 1.0f);
		AudioSource.PlayClipAtPoint(error, Camera.main.transform.position, 1.0f);
		AudioSource.PlayClipAtPoint(error, Camera.main.transform.position, 1.0f);
		warning.GetComponent<TweenPosition>().PlayForward();
		StartCoroutine(waitForWarning ());
	}
	
	/// <summary>
	/// Keeps the warning shown for 3.5 seconds, reverses its tween, and hides it one second later.
	/// A second lock click starts its own timer, so an earlier timer can hide the panel while a
	/// later one is still waiting.
	/// </summary>
	IEnumerator waitForWarning () {
		yield return new WaitForSeconds(3.5f);
		warning.GetComponent<TweenPosition>().PlayReverse();
		yield return new WaitForSeconds(1.0f);
		warning.SetActive (false);
	}
	
}
