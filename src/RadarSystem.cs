using UnityEngine;

// The player's radar; the HUD only turns it off at level complete.
public class RadarSystem : MonoBehaviour {
}
