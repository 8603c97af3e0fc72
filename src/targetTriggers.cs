/*
 * Scores a target when a visible object tagged "object" enters its trigger. Entries are counted,
 * and on exactly the hitTimes-th one the target plays a wave and a sound. It then adds its score
 * to both totals on the GameController's scoreHub, counts a success in windowManager, destroys
 * itself, and records the timing.
 */
using UnityEngine;

public class targetTriggers : MonoBehaviour {
	
	scoreHub sc;
	public int score = 10;
	/// <summary>
	/// Points to the same scoreHub component as sc; one field updates totalscore and the other
	/// globalScore.
	/// </summary>
	scoreHub globScore;
	
	public int hitTimes = 1;

	int hitCounter;
	
	private GameObject wave;
	windowManager windows;

	private AudioClip targetSound;

	void Start(){
		sc = GameObject.Find("GameController").GetComponent<scoreHub>();
		
		globScore = GameObject.Find("GameController").GetComponent<scoreHub>();
		
		wave = Resources.Load ("Prefabs/wave") as GameObject;
		
		windows = GameObject.Find("GameController").GetComponent<windowManager>();

		targetSound = Resources.Load("Sounds/target02") as AudioClip;
	}
	
	
	void OnTriggerEnter (Collider collision) {
		// A colliding object with its renderer switched off is not counted.
		if (collision.gameObject.tag == "object" && collision.gameObject.renderer.enabled == true) {

			hitCounter++;

			if(hitTimes == hitCounter){
				
				Instantiate(wave, transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint(targetSound, Camera.main.transform.position, 1);
				
				if(collision.gameObject.CompareTag("object")){
					
					sc.totalscore = sc.totalscore + score;
					globScore.globalScore = globScore.globalScore +score;
					windows.successScore++;
					
					// Destroy takes effect at the end of the frame, so the timing lines below
					// still run.
					Destroy(gameObject);
					
					// A startTime of zero means no success yet, so the first one records the start
					// and each later one updates elapsedTime.
					if(windows.startTime == 0){
						windows.startTime = Time.timeSinceLevelLoad;
					}else{
						windows.elapsedTime = Time.timeSinceLevelLoad;
					}
					
				}
			}//hitcon
		}
	}
}
