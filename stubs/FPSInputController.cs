// Stand-in for Unity's standard first-person controller, not rebuilt: an empty script whose enabled
// flag the game switches to give or take the player's control.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}
