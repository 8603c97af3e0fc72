/*
 * Reacts to collisions on a star. A hit by the satellite counts an impact and sets off the
 * explosion, sound, vibration, lens flare and camera shake. It also clears every object tagged
 * "object", hides one attempt icon in the UI, and destroys the satellite. Anything else that
 * collides is simply destroyed. After either case, a lone remaining star has its gravity switched
 * on. Update fades the flare light every frame.
 */
using UnityEngine;
using System.Collections;

public class starTriggers : MonoBehaviour {

	cameraShake shake;

	private bool tempBool;
	private GameObject satellite;
	windowManager windows;
	private GameObject scoreExplosion;
	AudioClip explosionSound;

	public GameObject lensflare;
	float timer = 0.0f;
	float duration = 0.7f;

	public GameObject starexplosion;

	void Start () {
		shake = Camera.main.GetComponent<cameraShake>();
		windows = GameObject.Find("GameController").GetComponent<windowManager>();
		scoreExplosion = Resources.Load("Prefabs/scoreExlosion") as GameObject;
		explosionSound = Resources.Load("Sounds/explosion01") as AudioClip;
	}
	
	void Update () {
		waitFlareInverse();	
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.name == "planet(Clone)") {

			windows.impacts++;

			Instantiate(starexplosion, transform.position, Quaternion.identity);

			GameObject[] destroyTriggers = GameObject.FindGameObjectsWithTag("object");
			
			foreach (GameObject singleObject in destroyTriggers){
				Destroy(singleObject.gameObject);
			}

			AudioSource.PlayClipAtPoint(explosionSound, Camera.main.transform.position, 0.7f);
			Handheld.Vibrate();

			StartCoroutine(waitForFlare());

			// GameObject.Find sees only active objects, so the icons are hidden in the order
			// attemp01, then attemp02, then attemp03. With all three showing, attemp01 goes. With
			// only 02 and 03, attemp02 goes.
			if(GameObject.Find("attemp03")){

			if(GameObject.Find("attemp02")){

			if(GameObject.Find("attemp01")){
			StartCoroutine(waitForScoreExplosion01());
			}else{
			StartCoroutine(waitForScoreExplosion02());
			}
			}else{
			StartCoroutine(waitForScoreExplosion03());
			}
			}

			satellite = collision.gameObject;
			// Toggled on here and back off by WaitAndStopShake after 0.6 s.
			shake.isShake = !shake.isShake;
			// Started by name, which lets it be stopped by name with StopCoroutine.
			StartCoroutine("WaitAndStopShake");
			Destroy(satellite);
			
		}else{
			Destroy(collision.gameObject);
		}

		// Runs after both branches, so a level with a single star keeps its gravity active.
		GameObject[] gravityOnly = GameObject.FindGameObjectsWithTag("star");
		
		if(gravityOnly.Length == 1){
			GameObject single = GameObject.FindGameObjectWithTag("star");
			single.GetComponent<Gravity>().gravityOn = true;
		}//for automating gravitons
	}

	/// <summary>
	/// Sets the flare to full brightness. With one frame's delta, for example 0.016, duration /
	/// timer is about 43.75, and Lerp clamps it to 1, giving intensity 2. Timer is then reset to
	/// zero, which restarts the fade in waitFlareInverse.
	/// </summary>
	IEnumerator waitForFlare(){
		timer += Time.deltaTime;
		float progress = duration / timer;

		lensflare.GetComponent<Light>().intensity = Mathf.Lerp(0, 2, progress);

		yield return new WaitForSeconds(0.0f);

		timer = 0.0f;
	}

	void waitFlareInverse(){

		float lerpOut = 2, excellentSpeed = 0.9f;
		// True whenever intensity is below about 2.22, so it holds at every value the fade
		// produces.
		if(lerpOut > lensflare.GetComponent<Light>().intensity * excellentSpeed){

			timer += Time.deltaTime;
			// Fades from 2 to 0 over duration. At 0.35 s the intensity is 1, and past 0.7 s Lerp
			// clamps it at 0.
			float progress = timer / duration;
		
			lensflare.GetComponent<Light>().intensity = Mathf.Lerp(2, 0, progress);
		}
	}

	IEnumerator waitForScoreExplosion01(){

		// Spawns the effect at the icon and reparents it under "UI Root". Setting localScale to
		// one makes it use the UI's scale rather than the one kept over from the reparenting.
		GameObject temp = (GameObject)Instantiate(scoreExplosion, GameObject.Find("attemp01").transform.position, Quaternion.identity);
		temp.transform.parent = GameObject.Find("UI Root").transform;
		temp.transform.localScale = Vector3.one;

		yield return new WaitForSeconds(0.5f);
		// Hidden after 0.5 s, so the effect plays over the icon first.
		GameObject.Find("attemp01").SetActive(false);
	}

	IEnumerator waitForScoreExplosion02(){

		GameObject temp = (GameObject)Instantiate(scoreExplosion, GameObject.Find("attemp02").transform.position, Quaternion.identity);
		temp.transform.parent = GameObject.Find("UI Root").transform;
		temp.transform.localScale = Vector3.one;

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("attemp02").SetActive(false);
	}

	IEnumerator waitForScoreExplosion03(){

		GameObject temp = (GameObject)Instantiate(scoreExplosion, GameObject.Find("attemp03").transform.position, Quaternion.identity);
		temp.transform.parent = GameObject.Find("UI Root").transform;
		temp.transform.localScale = Vector3.one;

		yield return new WaitForSeconds(0.5f);
		GameObject.Find("attemp03").SetActive(false);
	}
	
	IEnumerator WaitAndStopShake() {
		yield return new WaitForSeconds(0.6f);
		// Flips the flag back, ending the shake turned on at impact.
		shake.isShake = !shake.isShake;
	}//coroutine
}
