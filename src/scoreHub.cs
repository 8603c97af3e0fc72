using UnityEngine;

/// <summary>
/// Keeps this level's score and the player's saved total, which targets raise as they are hit.
/// </summary>
public class scoreHub : MonoBehaviour {

	public int totalscore;
	public int globalScore;

	void Start () {
		globalScore = PlayerPrefs.GetInt("globalScore");
	}

	/// <summary>
	/// Called once when a level is cleared: saves the total with this level's points in it.
	/// </summary>
	public void addGlobalPoint(){
		PlayerPrefs.SetInt("globalScore", globalScore);
	}
}
