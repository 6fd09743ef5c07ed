// The host's part for the menu scene, as Unity plays it: the scene's objects with small placeholder
// insets, each element in a column of its own, the components with their inspector fields, and the
// typed commands turned into taps, swipes and frames. The example and the tests both run it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class MenuScene
{
	// What Menu finds by name, besides Level1 to Level15 and Card1 to Card10.
	static readonly string[] elements = ("Title BG,Reckless,PlayBtn,SettingsBtn,MoreGamesBtn,RateUsBtn,StoreBtn,RemoveAdsBtn," +
		"Achievements,Leaderboards,Moregames,Back,levelselect_title,Settings,Levels_BG,ModeBG,FreeModeButton," +
		"FreeModeLockedButton,CareerModeButton,Back_ModeSelection,Upgrade_Car BG,Store_Btn,UnlockAllLevels," +
		"UnlockAllVehicles,Back_Upgrade,Next,Prev,Play_Upgrade,Money_Strip,Upgrade_moregames,Settings_Bg," +
		"Settings_Close,settings_title,Settings_MoreGames,Settings_Sound,renrilin,Store_BG,Back_Store,noads," +
		"noads_btn,boosterpack,boosterpack_btn,megapack,megapack_btn,propack,store_title,propack_btn,About_Bg," +
		"About_Close,Help").Split(',');

	// No move in Menu brings these in, so they rest on-screen; the others rest below the screen.
	static readonly string[] onScreen = { "Title BG", "Levels_BG", "ModeBG", "Upgrade_Car BG", "Settings_Bg", "Store_BG", "About_Bg", "Settings", "Money_Strip", "Help" };

	public static void Build()
	{
		Host.LoadScene();
		int column = 0;
		foreach (string name in elements)
			Element(name, Column(column++), onScreen.Contains(name) ? 0.5f : -1f, null);

		// Levels rests in a holder at y 0.03, so that in place it stands at local y 0.
		Transform holder = new GameObject("Level_Holder").transform;
		holder.position = new Vector3(0f, 0.03f, 0f);
		GameObject levels = new GameObject("Levels");
		levels.transform.parent = holder;
		levels.transform.position = new Vector3(0f, -1f, 0f);
		for (int i = 1; i <= 15; i++)
			Element("Level" + i, Column(column++), 0f, levels.transform);
		// Cards come in along x to 0.7, each on a row of its own.
		for (int i = 1; i <= 10; i++)
			Element("Card" + i, 2f, 0.25f + 0.05f * i, null);
		GameObject.Find("Play_Upgrade").guiTexture.texture = Resources.Load("play_upgrade") as Texture;
		new GameObject("Money").AddComponent<GUIText>();
		new GameObject("MenuMoney").AddComponent<GUIText>();
		GameObject bikes = new GameObject("Bikes");
		bikes.transform.position = new Vector3(20f, 0f, 0f);

		GameObject help = GameObject.Find("Help");
		help.AddComponent<HelpScript>().help = help.guiTexture;
		GameObject sound = GameObject.Find("Settings_Sound");
		SoundTextureChanger changer = sound.AddComponent<SoundTextureChanger>();
		changer._target = sound.guiTexture;
		changer._soundON = new Texture2D { name = "sound_on" };
		changer._soundOFF = new Texture2D { name = "sound_off" };

		GameObject swipe = new GameObject("Swipe");
		swipe.AddComponent<SwipeControl>();
		swipe.AddComponent<SwipeManager>().obj = Enumerable.Range(1, 8).Select(i => new GameObject("Row" + i).transform).ToArray();

		new GameObject("Sounds").AddComponent<SoundsManager>();
		new GameObject("InApps").AddComponent<IntegerInApps>().allSkus = new[] { "noads", "propack", "boosterpack", "megapack", "sku5", "sku6" };
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.levels = levels;
		menu.Bikes = bikes;
	}

	// Columns start right of x 0.7, where Menu brings the cards, and left of it Menu's moves in x land.
	static float Column(int index) => 0.72f + 0.004f * index;

	static void Element(string name, float x, float y, Transform parent)
	{
		GameObject element = new GameObject(name);
		element.AddComponent<GUITexture>().pixelInset = new Rect(0f, 0f, 4f, 4f);
		element.transform.parent = parent;
		element.transform.localPosition = new Vector3(x, y, 0f);
	}

	// One command: tap NAME, swipe X1 X2, wait SECONDS, answer yes|no, where NAME.
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		string[] numbers = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] values = numbers.Select(n => float.TryParse(n, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		GameObject target = GameObject.Find(rest);
		if (words[0] == "tap" && target != null && target.guiTexture != null)
			Tap(target.guiTexture.GetScreenRect());
		else if (words[0] == "swipe" && values.Length == 2 && !values.Any(float.IsNaN))
			Swipe(values[0], values[1]);
		else if (words[0] == "wait" && values.Length == 1 && values[0] >= 0f)
			Host.Run(values[0]);
		else if (words[0] == "answer" && (rest == "yes" || rest == "no"))
		{
			if (!MobileNativeDialog.Answer(rest == "yes" ? MNDialogResult.YES : MNDialogResult.NO))
				Console.WriteLine("No dialog is open");
		}
		else if (words[0] == "where" && target != null)
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.####}, {2:0.####})", rest, target.transform.position.x, target.transform.position.y));
		else
			Console.WriteLine("Unknown command or name: " + line);
	}

	// Press and release at the centre of the rect, one frame each.
	static void Tap(Rect rect)
	{
		Vector3 centre = new Vector3(rect.x + rect.width / 2f, rect.y + rect.height / 2f, 0f);
		Host.SetMouse(centre, true);
		Host.Frame();
		Host.SetMouse(centre, false);
		Host.Frame();
	}

	// One finger across the middle of the swipe band, from x1 to x2 in ten steps.
	static void Swipe(float x1, float x2)
	{
		Rect band = SwipeControl.SharedInstance.mouseRect;
		float y = Screen.height - (band.y + band.height / 2f); // the band counts from the top, touches from the bottom
		for (int i = 0; i <= 10; i++)
		{
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == 10 ? TouchPhase.Ended : TouchPhase.Moved;
			Host.SetTouches(new Touch { fingerId = 0, position = new Vector2(x1 + (x2 - x1) * i / 10f, y), phase = phase });
			Host.Frame();
		}
	}
}
