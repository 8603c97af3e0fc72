using UnityEngine;

/// <summary>
/// Holds the scene's sound sources, set in the inspector.
/// </summary>
public class audioManager : MonoBehaviour {

	public AudioSource music;
	public AudioSource levelCompleteSound;
	public AudioSource levelFailedSound;
	public AudioSource outOfSatSound;
	public AudioSource choose01Sound;
	public AudioSource choose02Sound;
}
