// Stand-in for the Play Services sign-in plug-in that answers JSUseExample's "ConnectToPlaySertivce":
// no service is reached; it answers as a connected one would, with "PlayerConnectd".
using UnityEngine;

public class PlayServicesReceiver : MonoBehaviour
{
	void ConnectToPlaySertivce()
	{
		gameObject.SendMessage("PlayerConnectd");
	}
}
