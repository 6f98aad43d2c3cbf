/*
 * Turns this enemy toward the object named Player each frame while awake and plays its animation,
 * and separately drains that player's health by one every two seconds, updating the health bar and
 * saving the value.
 */
using UnityEngine;
using System.Collections;

public class Enemy_shoot : MonoBehaviour
{
	private IEnumerator coroutine;
	public GameObject Target;
	public bool awake = true;
	public string animation_name="ShootStraight";

    // Use this for initialization
    void Start()
    {
		Target = GameObject.Find("Player");

		// The coroutine never checks awake, so damage continues regardless.
		coroutine = ShootPlayer(2.0f);
		StartCoroutine(coroutine);
	}

	// every 2 seconds take one point of the player's health
	private IEnumerator ShootPlayer(float waitTime)
	{
		while (true)
		{
			yield return new WaitForSeconds(waitTime);

			Target.gameObject.GetComponent<FPSController>().health--;
			// Health 75 gives a bar fill of 0.75.
			Target.gameObject.GetComponent<FPSController>().health_slider.fillAmount = Target.gameObject.GetComponent<FPSController>().health / 100f;
			PlayerPrefs.SetFloat ("health", Target.gameObject.GetComponent<FPSController>().health);
		}
	}

    // LateUpdate is called once per frame
    void LateUpdate()
    {
		if (awake){ 
			gameObject.transform.LookAt(Target.transform.position);
			gameObject.GetComponent<Animation>().Play(animation_name);
		}
    }
}
