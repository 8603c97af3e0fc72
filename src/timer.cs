/*
 * Counts b down each frame, stopping at zero, and shows it as MM:SS.
 */
using UnityEngine;

public class timer : MonoBehaviour
{
	public GUIText gText;

	public float b = 10f;

	public void Start()
	{
	}

	public void Update()
	{
		this.b -= Time.deltaTime;
		if (!(this.b >= 0f))
		{
			this.b = 0f;
		}
		// For example, b of 75.4 gives 15 seconds and 1 minute, shown as 01:15.
		int seconds = (int)(this.b % 60f);
		int minutes = (int)(this.b / 60f);
		this.gText.text = string.Format("{0:00}:{1:00}", minutes, seconds);
	}
}
