// Stand-in for NGUI's UILabel: a text on the UI, not drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
