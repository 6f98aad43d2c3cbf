/*
 * Runs the game scripts through the example's scene builders and checks what they print and what
 * they save to PlayerPrefs. Log points Console at a StringWriter while an action runs, so the
 * stubs' Debug.Log lines can be compared as text. The tests share static state (PlayerPrefs,
 * GameObject.all, Time, the ad readiness flag and ShowAds.adsCounter), so several set what they
 * depend on first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Each expected line ends in \n, which matches Console.WriteLine only where
	/// Environment.NewLine is \n.
	/// </summary>
	const string Unity = "Unity Ads shows an ad\n", Admob = "AdMob shows an interstitial\n", Chartboost = "Chartboost shows an interstitial at LevelSelection\n";

	static string Log(Action act)
	{
		var console = new StringWriter();
		Console.SetOut(console);
		act();
		return console.ToString();
	}

	[Fact]
	public void MainMenu()
	{
		main_menu_script menu = null;
		Assert.Equal("AdMob shows a banner\n", Log(() => menu = Program.MainMenu()));
		Assert.Equal("loads scene 1\nopens https://play.google.com/store/apps/details?id=com.example.army.sniper.war.rescue.mission\nquits\n", Log(() => { menu.play(1); menu.more(); menu.Exit(); }));
	}

	[Fact]
	public void LevelSelectionOpensWithWhatWasSaved()
	{
		// Health 50 is expected to fill half the bar, health divided by 100, and with Level 12 all
		// ten buttons should be open.
		PlayerPrefs.SetInt("Level", 12);
		PlayerPrefs.SetFloat("health", 50);
		PlayerPrefs.SetFloat("sens", 0.5f);
		PlayerPrefs.SetInt("sound_setting", 1);
		var selection = Program.LevelSelection();
		Assert.All(selection.btnns, b => Assert.True(b.GetComponent<Button>().interactable));
		Assert.Equal(0.5f, selection.Health_slider.fillAmount);
		Assert.Equal(0.5f, selection.sens_slider.value);
		Assert.Equal(1, selection.sound_slider.value);
		PlayerPrefs.SetInt("Level", 0);
		selection = Program.LevelSelection();
		Assert.Equal(new[] { 0 }, Enumerable.Range(0, 10).Where(i => selection.btnns[i].GetComponent<Button>().interactable));
	}

	[Fact]
	public void ChoosingALevelAndPlaying()
	{
		var selection = Program.LevelSelection();
		selection.click(4);
		selection.click(5);
		Assert.Same(selection.orignal_btn, selection.btnns[0].GetComponent<Image>().sprite);
		Assert.Same(selection.Pressed_btn, selection.btnns[1].GetComponent<Image>().sprite);
		// Read with the same default of 5 lives as InitScript, so playing must spend exactly one.
		int lives = PlayerPrefs.GetInt("lives", 5);
		Assert.EndsWith("loads scene 4\n", Log(selection.play));
		Assert.Equal(lives - 1, PlayerPrefs.GetInt("lives"));
	}

	[Fact]
	public void BackShowsTheFirstReadyNetwork()
	{
		var selection = Program.LevelSelection();
		var admob = GameObject.FindGameObjectWithTag("Admob").GetComponent<AdmobAds>();
		// With every network ready Unity Ads goes first, then AdMob, and Chartboost is shown when
		// neither is ready; back(n) then loads scene n.
		admob.interstitialLoaded = Advertisement.ready = true;
		Assert.Equal(Unity + "loads scene 0\n", Log(() => selection.back(0)));
		Advertisement.ready = false;
		Assert.Equal(Admob + "loads scene 0\n", Log(() => selection.back(0)));
		admob.interstitialLoaded = false;
		Assert.Equal(Chartboost + "loads scene 2\n", Log(() => selection.back(2)));
	}

	[Fact]
	public void Settings()
	{
		var selection = Program.LevelSelection();
		selection.seting_on();
		Assert.True(selection.Setting.activeSelf);
		selection.seting_off();
		Assert.False(selection.Setting.activeSelf);
		selection.sens_slider.value = 0.75f;
		selection.sound_slider.value = 2;
		selection.sens_slider_chnahge();
		selection.sound_slider_chnahge();
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("sens"));
		Assert.Equal(2, PlayerPrefs.GetInt("sound_setting"));
	}

	[Fact]
	public void EnemyShootsThePlayer()
	{
		var player = Program.Level();
		player.transform.position = new Vector3(1, 2, 3);
		const string frame = "looks at (1, 2, 3)\nEnemy plays ShootStraight\n";
		// The first one-second frame leaves health at 100; the second takes one point, and the bar
		// and saved health follow: 99 / 100 = 0.99.
		Assert.Equal(frame, Log(() => MonoBehaviour.Frame(1)));
		Assert.Equal(100, player.health);
		Assert.Equal(frame, Log(() => MonoBehaviour.Frame(1)));
		Assert.Equal(99, player.health);
		Assert.Equal(0.99f, player.health_slider.fillAmount);
		Assert.Equal(99, PlayerPrefs.GetFloat("health"));
	}

	[Fact]
	public void ShowAdsOnEachVisit()
	{
		// A zero timeScale checks that a visit sets it back to 1; from counter 0, visits cycle
		// Unity Ads, AdMob, Chartboost, Unity Ads, and an unready Unity turn shows Chartboost.
		Time.timeScale = 0;
		ShowAds.adsCounter = 0;
		Advertisement.ready = true;
		string Visit() => Log(() => Program.LevelSelection());
		Assert.Equal(Unity, Visit());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(Admob, Visit());
		Assert.Equal(Chartboost, Visit());
		Assert.Equal(Unity, Visit());
		Advertisement.ready = false;
		ShowAds.adsCounter = 0;
		Assert.Equal(Chartboost, Visit());
	}
}
