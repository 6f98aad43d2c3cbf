/*
 * Main menu. It shows the Admob banner on start, and its buttons load a scene by build index, open
 * a store page or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class main_menu_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowBanner();
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}

	public void play (int i)
	{
		SceneManager.LoadScene(i);
	}
	public void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.army.sniper.war.rescue.mission");
	}
	public void Exit()
	{
		Application.Quit();
	}
}
