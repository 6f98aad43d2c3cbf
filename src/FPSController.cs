/*
 * Holds the player's health, starting at 100, and its display image.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSController : MonoBehaviour {
	public int health = 100;
	public Image health_slider;
}
