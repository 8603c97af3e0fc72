/*
 * Draws a Connect button that forwards a message to this object's components and logs connection
 * events.
 */
using UnityEngine;

public class JSUseExample : MonoBehaviour
{
	public void OnGUI()
	{
		if (GUI.Button(new Rect(10f, 70f, 200f, 70f), "Connect"))
		{
			// The string must match a receiver's method name exactly.
			this.gameObject.SendMessage("ConnectToPlaySertivce");
		}
	}

	public void PlayerConnectd()
	{
		Debug.Log("Player Connected Event received");
	}

	public void PlayerDisconected()
	{
		Debug.Log("Player Disconected Event received");
	}
}
