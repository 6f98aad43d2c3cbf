/*
 * Drives the level-select screen. Start unlocks buttons up to the saved level and loads health,
 * sensitivity and sound from PlayerPrefs. click stores the chosen button index under "Click",
 * which play later turns into a scene index. The slider handlers write settings back to
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using ChartboostSDK;

public class level_selection_script : MonoBehaviour {
	public GameObject Setting;
	public Slider sens_slider;
	public Slider sound_slider;
	public Image Health_slider;
	public GameObject[] btnns;
	public int level;
	public Sprite orignal_btn;
	public Sprite Pressed_btn;
	public float senstivty;
	public int Sound;
	// Use this for initialization
	void Start () {
		level = PlayerPrefs.GetInt("Level",0);
		// The saved level is capped at 9, so the loop below touches at most btnns[0] through
		// btnns[9].
		if(level > 9 ) {
			level = 9;
		}
		// The bound is inclusive: a saved level of 2 unlocks buttons 0, 1 and 2.
		for(int i = 0 ; i <= level ; i++) {
			btnns[i].gameObject.GetComponent<Button>().interactable = true;
		}
		// Health is stored on a 0–100 scale and fillAmount takes 0–1, so a stored 100 gives a full
		// bar.
		Health_slider.fillAmount = PlayerPrefs.GetFloat("health",100)/100;
		senstivty = PlayerPrefs.GetFloat("sens",0.25f);
		Sound = PlayerPrefs.GetInt("sound_setting",0);
		sens_slider.value = senstivty;
		sound_slider.value = Sound;
	}
	public void click(int input)
	{
		Debug.Log(input);
		// Button inputs are offset by 4, so input 4 selects btnns[0].
		int i = input-4;
		int pre = PlayerPrefs.GetInt("Click",0);
		// The previous selection, remembered in "Click", is reset to the normal sprite before the
		// new one is highlighted.
		btnns[pre].gameObject.GetComponent<Image>().sprite = orignal_btn;
		btnns[i].gameObject.GetComponent<Image>().sprite = Pressed_btn;
		
		PlayerPrefs.SetInt("Click",i);
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	public void back(int i)
	{
		// Ads are tried in order: Unity Ads, then the Admob interstitial, then Chartboost. The
		// scene loads whichever one shows.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else if(!(Advertisement.IsReady()))
		{
			if(GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().IsInterstitialAvailable()){
				GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>().ShowInterstitial();
			}
			else
			{
				Chartboost.showInterstitial(CBLocation.locationFromName("LevelSelection"));
			}
		}
		SceneManager.LoadScene(i);
	}
		
	public void play()
	{
		new InitScriptName.InitScript().SpendLife(1);
		// A "Click" index of 0 loads build index 3.
		SceneManager.LoadScene((PlayerPrefs.GetInt("Click",0) + 3));
	}
	public void seting_on()
	{
		Setting.gameObject.SetActive(true);
	}
	public void seting_off()
	{
		Setting.gameObject.SetActive(false);
	}
	public void sens_slider_chnahge()
	{
		PlayerPrefs.SetFloat("sens",sens_slider.value);
	}
	public void sound_slider_chnahge()
	{
		PlayerPrefs.SetInt("sound_setting",int.Parse(sound_slider.value.ToString()));
	}
}
