// Stand-in for Unity's blur image effect: nothing is drawn here, so it blurs nothing; the game only
// switches it on and off.
using UnityEngine;

public class BlurEffect : MonoBehaviour
{
}
