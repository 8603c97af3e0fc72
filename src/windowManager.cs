/*
 * Runs the in-level interface: each frame outside scene index 1 it checks whether every target has
 * been hit or the allowed impacts are used up, and then coroutines slide the HUD tweens away and
 * open the success, out-of-satellites or failure window after short delays. Button handlers spend
 * or add to the "globalScore" preference to buy extra attempts, toggle the story, walkthrough,
 * pop-up and pause panels, and reach ads through the adsBanner on the main camera. PlayerPrefs
 * carry state between scenes: "previousLevel" decides whether a story panel opens, finishing a
 * named level sets the next level's key to 1, and "removeAds" swaps in ad-free variants of the
 * menus.
 */
using UnityEngine;
using System.Collections;


public class windowManager : MonoBehaviour {
	
	public GameObject outOfSat;
	public GameObject attemp;
	public GameObject clickShield;
	public GameObject scores;
	public GameObject scoresText;
	public GameObject successWindow;
	public GameObject faileWindow;
	public GameObject popUpWindow;
	public GameObject pauseText;
	public GameObject attemps;
	public GameObject menu;
	public GameObject deleteAllNoAds;
	public GameObject adsOnScreen;
	public GameObject menuContainer;
	public GameObject menuNoAds;
	public GameObject deleteAll;
	public GameObject popUpWindowNoAds;
	public GameObject purchaseWindow;
	public GameObject storyContainer;
	public GameObject clickShield3;
	public GameObject bonus;
	public GameObject bonusText;
	public GameObject globalScoreComp;
	/// <summary>
	/// Compared with allowedImpacts every frame; Start resets it to 0 and nothing in this class
	/// increases it.
	/// </summary>
	public int impacts;
	private slingshot launches; 
	private scoreHub globSc;
	private BlurEffect blur;
	/// <summary>
	/// Success is reached when this equals totalTargets, the count of "target"-tagged objects found
	/// once in Start.
	/// </summary>
	public int successScore;
	public int successGems;
	private int totalTargets;
	private int totalGems;
	private bool showUi;
	/// <summary>
	/// Starts at 1 and waitForSuccess raises it to 2, so the success branch in onSuccess runs once
	/// per level.
	/// </summary>
	private int counterSuccess =1;
	/// <summary>
	/// Raised by waitForOutOfSat and lowered again when an extra attempt is bought, which re-arms
	/// the out-of-satellites check.
	/// </summary>
	private int counterOutOfSat =1;
	/// <summary>
	/// Its parity chooses the tween direction in adsOnScreenAlphaToggle: even plays forward, odd
	/// plays in reverse.
	/// </summary>
	private int adsOnScreencounter =0;
	
	private AudioSource music;
	private AudioSource levelCompleteSound;
	private AudioSource levelFailedSound;
	private AudioSource outOfSatSound;
	
	/// <summary>
	/// Raised by one for every bought attempt, so the out-of-satellites check waits for one more
	/// impact.
	/// </summary>
	public int allowedImpacts =3;
	private bool blurClick =true;
public int removeAds;
	public int levelNum;
	private int previousLevelNum;
	public bool isStory;
	/// <summary>
	/// onSuccess only runs while this is true; it flips when the out-of-satellites window opens and
	/// is set back to true after a bought attempt.
	/// </summary>
	public bool isOutOfSatWindow = true;
	private bool isPopUpWindow = true;
	public bool isSuccessWindow =true;
	private bool isFailedWindow =true;
	private bool isSatWin = true;
	
	
	private int playOnCount;
	public UILabel playOnCost;
	/// <summary>
	/// Starts at 0 and grows by 250 each time the out-of-satellites window opens: 250, 500, then
	/// 750.
	/// </summary>
	private int playOnCostNum;
	private scoreHub globScore;
	public float startTime;
	public float elapsedTime;
	private float elapsedTimeNew;
	private float timeInBetween;
	private int bonusRow01;
	private int bonusRow02;
	private bool bonusScore;
	public GameObject deathSprite;
	public GameObject walkThrough;
	
	void Awake (){
		// Scene index 1 skips all HUD setup here and in Start and Update.
		if (Application.loadedLevel!=1) { 
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			
			
			removeAds = PlayerPrefs.GetInt("removeAds");
			// The menu, deleteAll and popUpWindow fields are repointed at their no-ads variants,
			// so every later tween and toggle acts on those objects.
			if(removeAds==1){
				menu.SetActive(false);
				menuNoAds.SetActive(true);
				menu = menuNoAds;
				deleteAll.SetActive(false);
				deleteAllNoAds.SetActive(true);
				deleteAll = deleteAllNoAds;
				popUpWindow = popUpWindowNoAds;
				
				adsOnScreen.SetActive(false);
				clickShield3.SetActive(false);
			
				if(removeAds==1 && menu!=menuNoAds && deleteAll!=deleteAllNoAds){ 
					PlayerPrefs.SetInt("removeAds",1);
					menu.SetActive(false);
					menuNoAds.SetActive(true);
					menu = menuNoAds;
					deleteAll.SetActive(false);
					deleteAllNoAds.SetActive(true);
					deleteAll = deleteAllNoAds;
					popUpWindow = popUpWindowNoAds;
					adsOnScreen.SetActive(false);
				}
			}
		}
	}
	
	// Use this for initialization
	void Start () {
		if (Application.loadedLevel!=1) {
			impacts =0;

			launches = Camera.main.GetComponent<slingshot>();
			globSc = GameObject.Find("GameController").GetComponent<scoreHub>();
			blur = Camera.main.GetComponent<BlurEffect>();
			// Counted once, so targets added to the scene later are not part of the success total.
			totalTargets = GameObject.FindGameObjectsWithTag("target").Length;
			
			music = GameObject.Find("audioManager").GetComponent<audioManager>().music;
			levelCompleteSound = GameObject.Find("audioManager").GetComponent<audioManager>().levelCompleteSound;
			levelFailedSound = GameObject.Find("audioManager").GetComponent<audioManager>().levelFailedSound;
			outOfSatSound = GameObject.Find("audioManager").GetComponent<audioManager>().outOfSatSound;
			// Reversing the HUD tweens first hides them; they are played forward later, either
			// right below or when the story panel is closed.
			scores.GetComponent<TweenPosition>().PlayReverse();
			scoresText.GetComponent<TweenPosition>().PlayReverse();
			attemps.GetComponent<TweenPosition>().PlayReverse();
			menuContainer.GetComponent<TweenPosition>().PlayReverse();
			deleteAll.GetComponent<TweenPosition>().PlayReverse();
		}
		levelNum = Application.loadedLevel;
		previousLevelNum = PlayerPrefs.GetInt("previousLevel");
		// The story opens when coming from scene 1 or from the scene one index lower; for example
		// previousLevel 4 with loaded scene 5 shows it, while a retry of scene 5 (stored 5, 5 + 1
		// ≠ 5) does not.
		if (previousLevelNum == 1 || PlayerPrefs.GetInt("previousLevel") +1 == Application.loadedLevel){ // as in come from lvl select screen
			if(isStory){
				blur.enabled = true;
				storyContainer.SetActive(true);
				storyContainer.GetComponent<TweenAlpha>().PlayForward();
				clickShield.SetActive(true);
			}
		}
		if (Application.loadedLevel!=1) {
			// The reverse of the story condition above: without a story the HUD slides in straight
			// away.
			if(isStory==false || (previousLevelNum != 1 && PlayerPrefs.GetInt("previousLevel")+1 != Application.loadedLevel)){
				scores.GetComponent<TweenPosition>().PlayForward();
				scoresText.GetComponent<TweenPosition>().PlayForward();
				attemps.GetComponent<TweenPosition>().PlayForward();
				menuContainer.GetComponent<TweenPosition>().PlayForward();
				deleteAll.GetComponent<TweenPosition>().PlayForward();
				blur.enabled = false;
				previousLevelNum = levelNum;
				PlayerPrefs.SetInt("previousLevel",previousLevelNum);
			}
			
		}
		// Stored in every case, so reloading the same scene afterwards never matches the story
		// condition.
		PlayerPrefs.SetInt("previousLevel",levelNum);
		
		if(PlayerPrefs.GetInt("removeAds") == 1){
			
			}
		else{
			// Scenes 0 and 1 never show the banner; elsewhere it appears two seconds after Start.
			if(Application.loadedLevel != 0 && Application.loadedLevel!=1 && PlayerPrefs.GetInt("removeAds") != 1){
				Debug.Log(PlayerPrefs.GetInt("removeAds"));
				StartCoroutine(showAds ());
		}
	}
	}
		
		IEnumerator showAds (){
			yield return new WaitForSeconds(2f);
			Camera.main.GetComponent<adsBanner>().banner1.Show();
		}
	// Update is called once per frame
	void Update () {

		if (Application.loadedLevel!=1) {
			onSuccess();
			onOutOfSat();

		}
	}
	
	public void onCloseStory(){
		
		
		StartCoroutine(waitStory());
			
		
	}
	
	/// <summary>
	/// Fades the story out, then after one second slides the HUD in and saves previousLevel so a
	/// reload skips the story.
	/// </summary>
	IEnumerator waitStory(){
		storyContainer.GetComponent<TweenAlpha>().PlayReverse();
		blur.enabled = false;
		yield return new WaitForSeconds(1f);
		scores.GetComponent<TweenPosition>().PlayForward();
		scoresText.GetComponent<TweenPosition>().PlayForward();
		attemps.GetComponent<TweenPosition>().PlayForward();
		menuContainer.GetComponent<TweenPosition>().PlayForward();
		deleteAll.GetComponent<TweenPosition>().PlayForward();
		adsOnScreen.GetComponent<TweenAlpha>().PlayReverse();
		clickShield.SetActive(false);
		storyContainer.SetActive(false);
		previousLevelNum = levelNum;
		PlayerPrefs.SetInt("previousLevel",previousLevelNum);
		
		
	}
	public void oncloseFirstStory(){
		
		
		StartCoroutine(waitOnCloseFristStory());
			
		
	}
	
	/// <summary>
	/// While "firstLaunch" is not 1 the blur and click shield stay on and the walkthrough panel
	/// fades in instead; walkthrough() later clears them and sets "firstLaunch" to 1.
	/// </summary>
	IEnumerator waitOnCloseFristStory(){
		storyContainer.GetComponent<TweenAlpha>().PlayReverse();
		if(PlayerPrefs.GetInt("firstLaunch")!=1){
		}else{
		blur.enabled = false;
		}
		yield return new WaitForSeconds(1f);
		scores.GetComponent<TweenPosition>().PlayForward();
		scoresText.GetComponent<TweenPosition>().PlayForward();
		attemps.GetComponent<TweenPosition>().PlayForward();
		menuContainer.GetComponent<TweenPosition>().PlayForward();
		deleteAll.GetComponent<TweenPosition>().PlayForward();
		adsOnScreen.GetComponent<TweenAlpha>().PlayReverse();
		if(PlayerPrefs.GetInt("firstLaunch")!=1){
		}else{
		clickShield.SetActive(false);
		}
		storyContainer.SetActive(false);
		previousLevelNum = levelNum;
		PlayerPrefs.SetInt("previousLevel",previousLevelNum);
		if(PlayerPrefs.GetInt("firstLaunch")!=1){
			walkThrough.SetActive(true);
			walkThrough.GetComponent<TweenAlpha>().PlayForward();
		}
	}
	
	public void walkthrough(){
		StartCoroutine(waitForWalkthrough());
	}
	IEnumerator waitForWalkthrough(){
		blur.enabled = false;
		clickShield.SetActive(false);
		walkThrough.GetComponent<TweenAlpha>().PlayReverse();
		yield return new WaitForSeconds(1f);
		PlayerPrefs.SetInt("firstLaunch",1);
		walkThrough.SetActive(false);
		
	}
	/// <summary>
	/// Reads the balance from PlayerPrefs rather than from globSc; for example a stored 600 with a
	/// cost of 500 saves 100 and grants an attempt, while a stored 400 opens the purchase window
	/// instead.
	/// </summary>
	public void minusGlobalScores(){
		clickShield.SetActive(false);
		if(PlayerPrefs.GetInt("globalScore")>= (playOnCostNum)){
			globSc.globalScore = PlayerPrefs.GetInt("globalScore") -(playOnCostNum);
			PlayerPrefs.SetInt("globalScore", globSc.globalScore); 
		outOfSat.GetComponent<TweenPosition>().PlayReverse();
		StartCoroutine(waitForMinusGlobalScores()); 
		
		}else{
			StartCoroutine(waitForOnPurchase());
			
		}
	}
	
	IEnumerator waitForMinusGlobalScores(){
		music.volume = 1;
		yield return new WaitForSeconds(1.5f);
		outOfSat.SetActive(false);
		attemp.SetActive(true);
		
		// Adding one to both the slingshot attempts and allowedImpacts, and returning
		// counterOutOfSat to 1, lets play continue until one more impact triggers the check again.
		launches.attemps++;
		allowedImpacts++;
		counterOutOfSat--;
		blur.enabled = false;
		scores.GetComponent<TweenPosition>().PlayForward();
		scoresText.GetComponent<TweenPosition>().PlayForward();
		attemps.GetComponent<TweenPosition>().PlayForward();
		menuContainer.GetComponent<TweenPosition>().PlayForward();
		deleteAll.GetComponent<TweenPosition>().PlayForward();	
		showUi = !showUi;
		isOutOfSatWindow = true;
		
		
	}
	
	
	IEnumerator waitForOnPurchase(){
		
		outOfSatSound.Pause();
		outOfSat.SetActive(false);
		purchaseWindow.SetActive(true);
		purchaseWindow.GetComponent<TweenPosition>().PlayForward();
		outOfSat.GetComponent<TweenPosition>().ResetToBeginning();
		music.volume = 0.3f;
		// Both flags are flipped rather than set, so their value depends on how many times this
		// path and the other toggles have run.
		isOutOfSatWindow = !isOutOfSatWindow;
		isFailedWindow = !isFailedWindow;
		yield return new WaitForSeconds(1);
	}
	
	
	
	
	
	public void onSuccess(){
		if(isOutOfSatWindow){
		// The success check is also blocked while the out-of-satellites window is open, because
		// isOutOfSatWindow is false then.
		if(successScore == totalTargets && counterSuccess==1 ){
		isSuccessWindow = !isSuccessWindow;
		globSc.addGlobalPoint();
		music.volume =0;
			levelCompleteSound.Play();
		StartCoroutine(waitForSuccess());
		
						

				
				// Each completed level sets the key of the next one to 1, for example "game02_04"
				// sets "game03_01"; "game05_05" is the last level listed and sets "game05_06".
				if( Application.loadedLevelName == "game01_01" )
						PlayerPrefs.SetInt("game01_02",1);
				if( Application.loadedLevelName == "game01_02" )
						PlayerPrefs.SetInt("game01_03",1);
				if( Application.loadedLevelName == "game01_03" )
						PlayerPrefs.SetInt("game02_01",1);
				if( Application.loadedLevelName == "game02_01")
						PlayerPrefs.SetInt("game02_02",1);
				if( Application.loadedLevelName == "game02_02" )
						PlayerPrefs.SetInt("game02_03",1);
				if( Application.loadedLevelName == "game02_03" )
						PlayerPrefs.SetInt("game02_04",1);
				if( Application.loadedLevelName == "game02_04" )
						PlayerPrefs.SetInt("game03_01",1);
				if( Application.loadedLevelName == "game03_01" )
						PlayerPrefs.SetInt("game03_02",1);
				if( Application.loadedLevelName == "game03_02" )
						PlayerPrefs.SetInt("game03_03",1);
				if( Application.loadedLevelName == "game03_03" )
						PlayerPrefs.SetInt("game03_04",1);
				if( Application.loadedLevelName == "game03_04" )
						PlayerPrefs.SetInt("game04_01",1);
				if( Application.loadedLevelName == "game04_01" )
						PlayerPrefs.SetInt("game04_02",1);
				if( Application.loadedLevelName == "game04_02" )
						PlayerPrefs.SetInt("game04_03",1);
				if( Application.loadedLevelName == "game04_03" )
						PlayerPrefs.SetInt("game04_04",1);
				if( Application.loadedLevelName == "game04_04" )
						PlayerPrefs.SetInt("game04_05",1);
				if( Application.loadedLevelName == "game04_05" )
						PlayerPrefs.SetInt("game04_06",1);
				if( Application.loadedLevelName == "game04_06" )
						PlayerPrefs.SetInt("game05_01",1);
				if( Application.loadedLevelName == "game05_01" )
						PlayerPrefs.SetInt("game05_02",1);
				if( Application.loadedLevelName == "game05_02" )
						PlayerPrefs.SetInt("game05_03",1);
				if( Application.loadedLevelName == "game05_03" )
						PlayerPrefs.SetInt("game05_04",1);
				if( Application.loadedLevelName == "game05_04" )
						PlayerPrefs.SetInt("game05_05",1);
				if( Application.loadedLevelName == "game05_05" )
						PlayerPrefs.SetInt("game05_06",1);
			
		}	
		}
		
	}
	
	IEnumerator waitForSuccess(){
		scores.GetComponent<TweenPosition>().PlayReverse();
		scoresText.GetComponent<TweenPosition>().PlayReverse();
		attemps.GetComponent<TweenPosition>().PlayReverse();
		menuContainer.GetComponent<TweenPosition>().PlayReverse();
		deleteAll.GetComponent<TweenPosition>().PlayReverse();
		// Raised before the wait, so the next frame's onSuccess check already fails and the
		// coroutine is not started again.
		counterSuccess++;
		yield return new WaitForSeconds(1.5f);
		clickShield.SetActive(true);
		successWindow.SetActive(true);
		// With more than two launched satellites no bonus is given and globalScoreComp is moved to
		// local y 108 instead.
		if(launches.launchedSats > 2){
			Vector3 temp = globalScoreComp.gameObject.transform.localPosition;
						temp.y = 108;
						globalScoreComp.gameObject.transform.localPosition = transform.InverseTransformPoint(temp);
			Debug.Log(globalScoreComp.transform.localPosition);
			Debug.Log(globalScoreComp.transform.position);
		}
		
		blur.enabled = true;
		showUi = !showUi;
		// Fewer launches give a bigger bonus: one satellite adds 750 and two add 250 straight to
		// the stored "globalScore".
		if(launches.launchedSats == 1){
			
			
			bonus.GetComponent<UILabel>().text = "+750";
			bonus.SetActive(true);
			bonusText.SetActive(true);
			PlayerPrefs.SetInt("globalScore",PlayerPrefs.GetInt("globalScore")+750);
		}
		
		if(launches.launchedSats == 2){
			
			
			bonus.GetComponent<UILabel>().text = "+250";
			bonus.SetActive(true);
			bonusText.SetActive(true);
			PlayerPrefs.SetInt("globalScore",PlayerPrefs.GetInt("globalScore")+250);
			
		}
	}
	
	public void onOutOfSat(){
// Fires when the impacts are used up, this is the first frame of that state, and not every target
// has been hit.
if(impacts == allowedImpacts && counterOutOfSat == 1 && successScore != totalTargets){
	// playOnCount moves 0→1→2→3, costing 250, 500 and 750; on the third offer it passes 2,
	// isSatWin turns false, and the next run out goes to the failure window.
	if(playOnCount<=3 && isSatWin){
			music.volume = 0;
			playOnCount++;
			if(playOnCount>2){
			isSatWin = false;
			}
			outOfSatSound.Play();
			playOnCostNum = playOnCostNum+250;
			playOnCost.text = playOnCostNum.ToString();
			StartCoroutine(waitForOutOfSat());
		}else{
			StartCoroutine(waitForLevelFailed());
		}
	}
		
}
	
	
	IEnumerator waitForOutOfSat(){
		scores.GetComponent<TweenPosition>().PlayReverse();
		scoresText.GetComponent<TweenPosition>().PlayReverse();
		attemps.GetComponent<TweenPosition>().PlayReverse();
		menuContainer.GetComponent<TweenPosition>().PlayReverse();
		deleteAll.GetComponent<TweenPosition>().PlayReverse();
		// Raised before the wait so the check in onOutOfSat stops matching on the next frame.
		counterOutOfSat++;
		yield return new WaitForSeconds(1.5f);
		blur.enabled = true;
		outOfSat.SetActive(true);
		outOfSat.GetComponent<TweenPosition>().PlayForward();
		clickShield.SetActive(true);
		isOutOfSatWindow = !isOutOfSatWindow;
		
		
		showUi = !showUi;
	}
	
	IEnumerator waitForLevelFailed(){
		// Slows the game to 70% speed for the failure sequence. Nothing in these scripts sets
		// it back to 1.
		Time.timeScale = 0.7f;
		scores.GetComponent<TweenPosition>().PlayReverse();
		scoresText.GetComponent<TweenPosition>().PlayReverse();
		attemps.GetComponent<TweenPosition>().PlayReverse();
		menuContainer.GetComponent<TweenPosition>().PlayReverse();
		deleteAll.GetComponent<TweenPosition>().PlayReverse();
		isFailedWindow = !isFailedWindow;
		
		if(!levelFailedSound.isPlaying){
		levelFailedSound.Play();
		}
		
		// Music drops to 0.1 while the failure sequence plays, and the window slides in after 1.5
		// seconds.
		music.volume = 0.1f;
		yield return new WaitForSeconds(1.5f);
		blur.enabled = true;
		outOfSat.SetActive(false);
		purchaseWindow.SetActive(false);
		
		faileWindow.SetActive(true);
		faileWindow.GetComponent<TweenPosition>().PlayForward();
		
		
		
	}
	
	/// <summary>
	/// Opens the failure window at once, with no delay or HUD tween, and pauses the
	/// out-of-satellites sound for the failure sound.
	/// </summary>
	public void onOutOfSatClose(){
		blur.enabled = true;
		outOfSat.SetActive(false);
		purchaseWindow.SetActive(false);
		faileWindow.SetActive(true);
		faileWindow.GetComponent<TweenPosition>().PlayForward();
		isOutOfSatWindow = !isOutOfSatWindow;
		isFailedWindow = !isFailedWindow;
		outOfSatSound.Pause();
		levelFailedSound.Play();
		music.volume = 0.1f;
	}
	
	
	public void sateliteBack(){
		purchaseWindow.GetComponent<TweenPosition>().PlayReverse();
		StartCoroutine(waitForSateliteBack());
	}
	
	/// <summary>
	/// After the purchase window's reverse tween has had one second, the out-of-satellites window
	/// returns and 6000 is added to the stored "globalScore".
	/// </summary>
	IEnumerator waitForSateliteBack(){
		yield return new WaitForSeconds(1f);
		purchaseWindow.SetActive(false);
		outOfSat.SetActive(true);
		outOfSat.GetComponent<TweenPosition>().PlayForward();
		PlayerPrefs.SetInt("globalScore",PlayerPrefs.GetInt("globalScore")+6000);
	}
	
	public void blurOnClick(){
		// blurClick starts true, so the first call turns the blur on and the next one turns it
		// off.
		blur.enabled = blurClick;
		blurClick = !blurClick;
	}
	
	/// <summary>
	/// An open pop-up slides out and is deactivated 0.45 seconds later while an interstitial is
	/// loaded; a closed one is shown and the interstitial is started and shown, and the ad calls
	/// are skipped when removeAds is 1.
	/// </summary>
	public void onPopUpClick (){
		if(popUpWindow !=null){
			if(popUpWindow.activeSelf){
		popUpWindow.GetComponent<TweenPosition>().PlayReverse();
				if(removeAds==1){
					
				}else{
				Camera.main.GetComponent<adsBanner>().LoadInterstitialAd();
				}
				
				StartCoroutine(waitForOnPopUpClick());
		}else{
			popUpWindow.SetActive(true);
				popUpWindow.GetComponent<TweenPosition>().PlayForward();
			if(removeAds==1){
				
				}else{
				Camera.main.GetComponent<adsBanner>().StartInterstitialAd();
				Camera.main.GetComponent<adsBanner>().ShowInterstitialAd();
				}
			}
		}
		isPopUpWindow = !isPopUpWindow;
	}
	
	
	IEnumerator waitForOnPopUpClick(){
		yield return new WaitForSeconds(0.45f);
		popUpWindow.SetActive(false);
	}
	
	/// <summary>
	/// While the pause panel is shown the music is muted; closing it restores volume 1 after the
	/// one-second slide-out.
	/// </summary>
	public void onPauseShow(){
		if(pauseText!=null){
			if(pauseText.activeSelf){
				
				pauseText.GetComponent<TweenPosition>().PlayReverse();
				StartCoroutine(waitForPauseText());
			}else{
				music.volume=0;
				pauseText.SetActive(true);
				pauseText.GetComponent<TweenPosition>().PlayForward();
			}
		}
	}
	
	
	IEnumerator waitForPauseText(){
		yield return new WaitForSeconds(1f);
		music.volume =1;
		pauseText.SetActive(false);
	}
	
	public void HideUiOnClick(){
		
		// Applies the current showUi value and then flips it; the success and out-of-satellites
		// coroutines also flip showUi, so this toggle's next result depends on them too.
		scores.SetActive(showUi);
		scoresText.SetActive(showUi);
		attemps.SetActive(showUi);
		deleteAll.SetActive(showUi);
		showUi = !showUi;
		
	}
	
	public void adsOnScreenAlphaToggle(){
		if(adsOnScreencounter % 2 ==0){
			adsOnScreen.GetComponent<TweenAlpha>().PlayForward();
			adsOnScreencounter++;
		}else{
			adsOnScreen.GetComponent<TweenAlpha>().PlayReverse();
			adsOnScreencounter++;
		}
		
	}
}
