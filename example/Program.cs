// Does Unity's part: builds the scenes, calls Start, runs frames and presses buttons.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Tags the new object so FindGameObjectWithTag can reach it; each call adds another, and the
	/// stub's lookup returns the newest one.
	/// </summary>
	static void Admob() => new GameObject("Admob") { tag = "Admob" }.AddComponent<AdmobAds>();

	public static main_menu_script MainMenu()
	{
		Admob();
		var menu = new GameObject("MainMenu").AddComponent<main_menu_script>();
		menu.gameObject.SendMessage("Start");
		return menu;
	}

	public static level_selection_script LevelSelection()
	{
		Admob();
		var scene = new GameObject("LevelSelection");
		var selection = scene.AddComponent<level_selection_script>();
		scene.AddComponent<ShowAds>();
		// Every reference is assigned before Start is sent below; btnns[i] is the button for level
		// i + 1, e.g. btnns[0] is named Level 1.
		selection.btnns = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			selection.btnns[i] = new GameObject("Level " + (i + 1));
			selection.btnns[i].AddComponent<Button>();
			selection.btnns[i].AddComponent<Image>();
		}
		selection.sens_slider = new GameObject("Sensitivity").AddComponent<Slider>();
		selection.sound_slider = new GameObject("Sound").AddComponent<Slider>();
		selection.Health_slider = new GameObject("Health").AddComponent<Image>();
		selection.Setting = new GameObject("Setting");
		// Two separate Sprite objects, so a button's sprite can be told apart by reference.
		selection.orignal_btn = new Sprite();
		selection.Pressed_btn = new Sprite();
		scene.SendMessage("Start");
		return selection;
	}

	public static FPSController Level()
	{
		var player = new GameObject("Player").AddComponent<FPSController>();
		player.health_slider = new GameObject("Health").AddComponent<Image>();
		var enemy = new GameObject("Enemy");
		enemy.AddComponent<Animation>();
		enemy.AddComponent<Enemy_shoot>();
		// Only the enemy is started; the player keeps its field defaults, such as health 100.
		enemy.SendMessage("Start");
		return player;
	}

	// A player's first visit on a fresh save.
	public static void Main()
	{
		MainMenu().play(1);
		var selection = LevelSelection();
		selection.click(4);
		selection.play();
		var player = Level();
		// Three frames of two seconds move the shared clock on six seconds, resuming each
		// coroutine that is due by then.
		for (int i = 0; i < 3; i++)
			MonoBehaviour.Frame(2);
		Debug.Log("Player health " + player.health);
	}
}
