/*
 * Runs a single-scene menu built from GUITexture sprites. Start looks up every sprite by its scene
 * object name and seeds saved progress on a first run. On the first load in a session it plays the
 * title entrance; on later loads it opens the vehicle page, first moving to the next level if one
 * was just completed. Each page has an In and an Out method that only tween its sprites on or off
 * screen with iTween, and no variable records the current page. Update therefore hit-tests every
 * button on each mouse release, and a button answers only while its sprite sits inside the screen.
 * Money, unlocked levels and owned vehicles are kept in PlayerPrefs, while static fields carry the
 * chosen level and vehicle across scene loads.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	/// <summary>
	/// Lists the screens the game can be on, from the menu pages to in-game, pause and result
	/// states.
	/// </summary>
	public enum GUI_State
	{
		Title_Page,
		Level_Selection_Page,
		Upgrade_Car_Page,
		In_Game,
		Pause_Screen,
		Level_Complete,
		Level_Fail,
		Setting_Page,
		Store_Page
	};

	/// <summary>
	/// Set to the running instance in Start, so other scripts can reach the menu through the class;
	/// it stays null until Start has run.
	/// </summary>
	public static Menu obj;
	
	public GUITexture title_bg;
	public GUITexture Reckless;
	public GUITexture play_btn;
	public GUITexture menu_settings_btn;
	public GUITexture menu_rateus_btn;
	public GUITexture menu_store_btn;
	public GUITexture menu_moregames_btn;
	public GUITexture removeAds_btn;	
	public GUITexture UnlockAllLevelsBTN,UnlockAllVehiclesBTN;
	
	public GUITexture level_selection_bg;
	public GUITexture mode_selection_bg;
	public GUITexture Achievement;
	public GUITexture moregames;
	public GUITexture leaderboard;
	/// <summary>
	/// Static, so it survives loading the Loading scene and coming back. It holds "Level" followed
	/// by a number from 1 to 15, and Start parses the digits after the first five characters to
	/// move it on.
	/// </summary>
	public static string Level_Selected = string.Empty;
	
	public GUITexture back;
	public GUITexture settings;
	public GUITexture Arrow;
	public GUITexture level_title;
	
	
	
	/// <summary>
	/// Whatever the Inspector assigns is replaced in Start by a 15-slot array that SetGUITexture
	/// fills with the sprites Level1 to Level15; index i is level i+1.
	/// </summary>
	public GUITexture[] level;
	public GUITexture upgrade_bg;
	public GUITexture Store_Btn;
	public GUITexture FreeMode_BTN,CareerMode_BTN,FreeMode_Locked_BTN;
	public GUITexture Store_Bg;
	public GUITexture back_upgrade,back_ModeSelection,back_store;
	public GUITexture next;
	public GUITexture prev;
	public GameObject[] vehicle;
	/// <summary>
	/// Rebuilt in Start with 10 slots for Card1 to Card10. The card at counter is slid to x 0.7 and
	/// the card it replaces is parked at x 2.
	/// </summary>
	public GUITexture[] card;
	public Texture2D[] unlock;
	public Texture2D[] locked;
	/// <summary>
	/// Zero-based index of the vehicle on show, kept between 0 and 9 by the next and prev checks;
	/// the PlayerPrefs key car(counter+1) tells whether that vehicle is owned.
	/// </summary>
	public int counter = 0;
	public GUITexture play_upgrade;
	public GUITexture setting_bg;
	public GUITexture setting_close;
	public GUITexture settings_title;
	public GUITexture setting_moregames;
	public GUITexture Upgrade_moregames;
	public GUITexture setting_sound;
	public GUITexture renrilin;
	public GUITexture about_bg;
	public GUITexture about_close;
	public GUITexture moneystrip;
	public GUITexture noads;
	public GUITexture boosterpack;
	public GUITexture propack;
	public GUITexture megapack;
	public GUITexture noads_btn;
	public GUITexture boosterpack_btn;
	public GUITexture propack_btn;
	public GUITexture megapack_btn;
	public GUITexture store_title;
	public GUIText money;
	public GUIText Menumoney;
	/// <summary>
	/// Horizontal spacing of the Bikes row: showing vehicle index n moves the row to x = n * -17,
	/// so counter 2 puts it at -34.
	/// </summary>
	float increase = 17f;

	/// <summary>
	/// Records which page opened Settings or Store: 1 is the title and 2 the level list for
	/// Settings, 3 the vehicle page and 4 the title for Store. The close handlers read it to choose
	/// the page to bring back, then reset it to 0.
	/// </summary>
	int backValue = 0;
	public static int FailValue;
	/// <summary>
	/// Static one-based vehicle number handed out of this scene; set to counter+1 when play is
	/// tapped on an owned vehicle.
	/// </summary>
	public static int car_selected;
	void Start() 
	{
		// Set before anything else, so code called during set-up can already reach this instance.
		obj = this;
		// Both arrays are recreated before SetGUITexture fills them, so their sizes match the 15
		// level sprites and 10 card sprites the loops there expect.
		level = new GUITexture[15];
		card = new GUITexture[10];

		SetGUITexture();

		// onlyonce is static, so it stays true across scene loads: the first load in a session
		// shows the title, and every later load goes straight to the vehicle page.
		if(!onlyonce)
		{
			TitleIn();	
			onlyonce = true;
		}
		else
		{	
			// When levelcomplete is 1, the chosen level moves on by one and wraps from Level15 to
			// Level1. Example: "Level7" has length 6, Substring(5,1) gives "7", so it becomes
			// "Level8". The flag is cleared in both branches, so the level advances only once.
			if(levelcomplete == 1)
			{
				if(Level_Selected != "Level15")
				{
					Level_Selected = "Level"+ (int.Parse(Level_Selected.Substring(5,Level_Selected.Length-5))+1);
					levelcomplete =0;
				}
				else
				{
					Level_Selected = "Level1";
					levelcomplete =0;
				}
			}
			// The vehicle page opens with Level_Selected already updated, so tapping play there
			// launches that level.
			UpgradeIn();
		}
		// Defaults are seeded before the money labels read PlayerPrefs, so a first run shows the
		// seeded 100.
		CheckForPlayerPrefs();

		money.text = "$ "+PlayerPrefs.GetInt("Money");
		Menumoney.text = "$ "+PlayerPrefs.GetInt("Money");

	    // Requests an ad for the menu state each time this scene starts.
	    PromiseAdsManager.Instance.ShowAd(GameState.MENU);
	}

	/// <summary>
	/// The key db marks that defaults have been written. Without it, play starts with levels_unlock
	/// 0, where only index 0 (Level1) passes the i &lt;= test, with only car1 owned, free mode
	/// locked and 100 money. The marker is written last, and because the whole block is guarded by
	/// it, existing saves are left untouched.
	/// </summary>
	void CheckForPlayerPrefs()
	{
		if(!PlayerPrefs.HasKey("db"))
		{
			PlayerPrefs.SetInt("levels_unlock",0);
			PlayerPrefs.SetInt("car1",1);
			PlayerPrefs.SetInt("car2",0);
			PlayerPrefs.SetInt("car3",0);PlayerPrefs.SetInt("car4",0);PlayerPrefs.SetInt("car5",0);PlayerPrefs.SetInt("car6",0);PlayerPrefs.SetInt("car7",0);PlayerPrefs.SetInt("car8",0);PlayerPrefs.SetInt("car9",0);PlayerPrefs.SetInt("car10",0);
			
			PlayerPrefs.SetInt("Freemode_Unlocked",0);
			PlayerPrefs.SetInt("Money",100);
			
			PlayerPrefs.SetInt("db",1);
		}
	}

	public static void SetToScaleController(GUITexture guiObject)
	{	
		// Rebuilds the sprite's pixel inset through ScaleController.scaledRect from offset 0,0 and
		// its current width and height, so the sprite's own size passes through that scaler.
		guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
	
	#region GUI TEXTURE FIND
	/// <summary>
	/// Every lookup uses a scene object name, so renaming an object in the scene breaks the
	/// matching field. Full-page backgrounds and the settings sprites go through GameObject.Find
	/// and SetToScaleController; the rest go through GUIUtils.FindAndFit. If a name is missing,
	/// GameObject.Find returns null and the .guiTexture access that follows throws.
	/// </summary>
	public void SetGUITexture()
	{
		//Title Page App Texture
		title_bg = GameObject.Find("Title BG").guiTexture;
		SetToScaleController(title_bg);
		
		Reckless = GUIUtils.FindAndFit("Reckless");
		play_btn = GUIUtils.FindAndFit("PlayBtn");
		menu_settings_btn = GUIUtils.FindAndFit("SettingsBtn");
		menu_moregames_btn = GUIUtils.FindAndFit("MoreGamesBtn");
		menu_rateus_btn = GUIUtils.FindAndFit("RateUsBtn");
		menu_store_btn = GUIUtils.FindAndFit("StoreBtn");
		removeAds_btn= GUIUtils.FindAndFit("RemoveAdsBtn");
		
		Achievement = GUIUtils.FindAndFit("Achievements");
		leaderboard = GUIUtils.FindAndFit("Leaderboards");
		moregames = GUIUtils.FindAndFit("Moregames");
		back = GUIUtils.FindAndFit("Back");
		level_title = GUIUtils.FindAndFit("levelselect_title");
		settings = GUIUtils.FindAndFit("Settings");
		
		//Level Selection Texture
		level_selection_bg = GameObject.Find("Levels_BG").guiTexture;
		SetToScaleController(level_selection_bg);
		
		//Mode Selection Texture
		mode_selection_bg = GameObject.Find("ModeBG").guiTexture;
		SetToScaleController(mode_selection_bg);
		
		FreeMode_BTN = GUIUtils.FindAndFit("FreeModeButton");
		FreeMode_Locked_BTN = GUIUtils.FindAndFit("FreeModeLockedButton");
		CareerMode_BTN = GUIUtils.FindAndFit("CareerModeButton");
		back_ModeSelection = GUIUtils.FindAndFit("Back_ModeSelection");
		
		//Upgrade Vehicle Texture
		upgrade_bg = GameObject.Find("Upgrade_Car BG").guiTexture;
		SetToScaleController(upgrade_bg);
		Store_Btn = GUIUtils.FindAndFit("Store_Btn");

		UnlockAllLevelsBTN = GUIUtils.FindAndFit("UnlockAllLevels");
		UnlockAllVehiclesBTN = GUIUtils.FindAndFit("UnlockAllVehicles");
		
		back_upgrade = GUIUtils.FindAndFit("Back_Upgrade");
		next = GUIUtils.FindAndFit("Next");
		prev = GUIUtils.FindAndFit("Prev");
		play_upgrade = GUIUtils.FindAndFit("Play_Upgrade");
		moneystrip= GUIUtils.FindAndFit("Money_Strip");
		money = GameObject.Find("Money").guiText;
		// Font sizes follow screen width by integer division: on a 1280-pixel-wide screen, money
		// gets 1280/35 = 36 and Menumoney gets 1280/40 = 32.
		money.fontSize = Screen.width/35;
		Menumoney = GameObject.Find("MenuMoney").guiText;
		Menumoney.fontSize =Screen.width/40;
		Upgrade_moregames = GUIUtils.FindAndFit("Upgrade_moregames");
		
		//Settings Page Texture
		setting_bg = GameObject.Find("Settings_Bg").guiTexture;
		SetToScaleController(setting_bg);
		setting_close = GameObject.Find("Settings_Close").guiTexture;
		SetToScaleController(setting_close);
		settings_title = GameObject.Find("settings_title").guiTexture;
		SetToScaleController(settings_title);
		setting_moregames = GameObject.Find("Settings_MoreGames").guiTexture;
		SetToScaleController(setting_moregames);
		setting_sound = GameObject.Find("Settings_Sound").guiTexture;
		SetToScaleController(setting_sound);
		renrilin = GameObject.Find("renrilin").guiTexture;
		SetToScaleController(renrilin);
		
		Store_Bg = GameObject.Find("Store_BG").guiTexture;
		SetToScaleController(Store_Bg);
		back_store = GUIUtils.FindAndFit("Back_Store");
		
		noads = GUIUtils.FindAndFit("noads");
		noads_btn = GUIUtils.FindAndFit("noads_btn");
		boosterpack = GUIUtils.FindAndFit("boosterpack");
		boosterpack_btn = GUIUtils.FindAndFit("boosterpack_btn");
		megapack = GUIUtils.FindAndFit("megapack");
		megapack_btn = GUIUtils.FindAndFit("megapack_btn");
		propack = GUIUtils.FindAndFit("propack");
		store_title = GUIUtils.FindAndFit("store_title");
		propack_btn = GUIUtils.FindAndFit("propack_btn");
		
		//About Page Texture
		about_bg = GUIUtils.FindAndFit("About_Bg");
		about_close = GUIUtils.FindAndFit("About_Close");
		
		// The loops require the scene to contain Level1 to Level15 and Card1 to Card10, matching
		// the array sizes set in Start.
		for(int i=0;i<15;i++)
		{
			level[i] = GUIUtils.FindAndFit("Level"+(i+1));	
		}
		
		for (int i=0; i < 10; i++)
		{
			card[i] = GUIUtils.FindAndFit("Card"+(i+1));
		}
	}
	#endregion
	
	public static bool onlyonce;
	private float increment;
	public GameObject Bikes;
	int modeclicked;
	/// <summary>
	/// Start and current pointer positions of a drag; diff is their horizontal distance, and level
	/// taps are accepted only while it is 0.
	/// </summary>
	Vector3 intpos, secondpos;
	float diff;
	void Update()
	{
		
		
		// Taps are handled when the button is released, not when it is pressed.
		if(Input.GetMouseButtonUp(0))
		{
			CheckForTap(Input.mousePosition);
		}
		// Swipe tracking runs only while the levels container's local y is exactly 0.
		if(levels.transform.localPosition.y==0)
			SwipeWindow();

	}
	
	/// <summary>
	/// Every button is tested against the same tap with no early return, and visibility is never
	/// checked, only position. A page's buttons therefore respond only after being tweened onto the
	/// screen. The order matters in places: next and prev change counter before the play check, and
	/// the play check runs before the buy check.
	/// </summary>
	private void CheckForTap(Vector3 tap)
	{
		if(play_btn.GetScreenRect().Contains(tap))
		{
			TitleOut();
			LevelIn();
		}
		if(menu_settings_btn.GetScreenRect().Contains(tap))
		{
			// backValue records the origin so the settings close button can return to the title
			// page.
			backValue = 1;
			TitleOut();
			SettingsIn();
		}
		if(settings.GetScreenRect().Contains(tap))
		{
			backValue = 2;
			LevelOut();
			SettingsIn();
		}
		// Store can be opened from the vehicle page (3) or the title page (4); back_store reads
		// this value.
		if(Store_Btn.GetScreenRect().Contains(tap))
		{
			backValue =3;
			StoreIn();
			UpgradeOut();
		}
		if(menu_store_btn.GetScreenRect().Contains(tap))
		{
			backValue =4;
			StoreIn();
			TitleOut();
		}
		if(menu_rateus_btn.GetScreenRect().Contains(tap))
		{
			UnityEngine.Debug.Log("Menu rate us");
		}
		if(removeAds_btn.GetScreenRect().Contains(tap))
		{
			UnityEngine.Debug.Log("remove ads");
		}
		if(menu_moregames_btn.GetScreenRect().Contains(tap))
		{
			UnityEngine.Debug.Log("Menu moregames ");
		    PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		if(setting_moregames.GetScreenRect().Contains(tap))
		{
			UnityEngine.Debug.Log("Menu moregames ");
		    PromiseAdsManager.Instance.ShowMoreGamesNew();
		}

		if(Upgrade_moregames.GetScreenRect().Contains(tap))
		{
			UnityEngine.Debug.Log("Menu moregames ");
		    PromiseAdsManager.Instance.ShowMoreGamesNew();
		}
		// Sets levels_unlock to 15, above the last index 14, so the i <= test marks every level
		// unlocked. The level sprites are then refreshed at once instead of waiting for the next
		// LevelIn.
		if(UnlockAllLevelsBTN.GetScreenRect().Contains(tap))
		{
			PlayerPrefs.SetInt("levels_unlock", 15);
			for(int i=0;i<15;i++)
			{
				if(i<=PlayerPrefs.GetInt("levels_unlock"))
				{level[i].texture = Resources.Load("Level/level"+(i+1)) as Texture;}
				else
				{level[i].texture = Resources.Load("Level/level"+(i+1)+"_lock") as Texture;}
			}
			UnityEngine.Debug.Log("UnlockAllLevelsBTN ");
		}
		if(UnlockAllVehiclesBTN.GetScreenRect().Contains(tap))
		{
			// Marks car1 to car10 as owned. The play/buy sprite is not refreshed here; it changes
			// on the next next, prev or buy tap.
			for(int i=0;i<10;i++){ PlayerPrefs.SetInt("car"+(i+1),1);}
			UnityEngine.Debug.Log("UnlockAllVehiclesBTN ");	
		}
		
		// Each store tile buys one SKU by its position in IntegerInApps.Instance.allSkus: 0 for
		// noads, 1 for propack, 2 for boosterpack, 3 for megapack. Reordering that array changes
		// what each tile buys. Taps are tested on the tile sprites, not the _btn sprites.
		if(noads.GetScreenRect().Contains(tap))
		{
		    GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[0]);
			
			UnityEngine.Debug.Log("noads_btn ");
		}
		
		if(boosterpack.GetScreenRect().Contains(tap))
		{
            GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[2]);
			
			UnityEngine.Debug.Log("boosterpack_btn ");
		}		
		
		if(megapack.GetScreenRect().Contains(tap))
		{
		    GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[3]);
			
			UnityEngine.Debug.Log("megapack_btn ");
		}		
		
		if(propack.GetScreenRect().Contains(tap))
		{
		    GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[1]);
			
			UnityEngine.Debug.Log("propack_btn ");
		}		
		
		if(back.GetScreenRect().Contains(tap))
		{
			Debug.Log("Level Selection Back");
			TitleIn();
			LevelOut();
		}
		
		if(back_upgrade.GetScreenRect().Contains(tap))
		{
			LevelIn();
			UpgradeOut();
		}		
		// backValue 2 brings back the level list and 1 the title; any other value only closes
		// settings.
		if(setting_close.GetScreenRect().Contains(tap))
		{
			if(backValue ==2)
			{LevelIn();}
			if(backValue ==1)
			{TitleIn();}
			backValue = 0;
			SettingsOut();
		}
		if(setting_sound.GetScreenRect().Contains(tap))
		{
			// Toggles master volume: 0 becomes 1 and any other value becomes 0. The sound sprite
			// is then told to swap its image.
			AudioListener.volume = AudioListener.volume == 0 ? 1 : 0;
			setting_sound.GetComponent<SoundTextureChanger>().ChangeTexture();
		}
		
		
		// A level tap counts only when no drag was measured (diff 0), the levels container is at
		// world y 0.03, the spot LevelIn tweens it to, and the index is within levels_unlock. For
		// example, with levels_unlock 2 only Level1 to Level3 open. A chosen level leads to the
		// vehicle page, not straight into play.
		for(int i=0;i<15;i++)
		{
			if(level[i].GetScreenRect().Contains(tap) && diff==0f)
			{	
				if(levels.transform.position.y == 0.03f && i <= PlayerPrefs.GetInt("levels_unlock") )
				{
					Level_Selected = "Level"+(i+1);	
					
                    UpgradeIn();
                    LevelOut();	
					modeclicked=1;
				}
			}
		}
		
		if(Achievement.GetScreenRect().Contains(tap))
		{
			Debug.Log("Achievement pressed");	
		}
		
		if(leaderboard.GetScreenRect().Contains(tap))
		{
			Debug.Log("leaderboard pressed");
		}

		if(moregames.GetScreenRect().Contains(tap))
		{
			Debug.Log("more games pressed");
		    PromiseAdsManager.Instance.ShowMoreGamesNew();
		}

		// next moves only while counter is 0 to 8, so counter stops at 9, the last card. After the
		// move, the button shows play if car(counter+1) is owned and buy otherwise.
		if(next.GetScreenRect().Contains(tap) && counter>=0 && counter<9)
		{
			counter++;
			VehicleAnimationNext(counter);
			if(PlayerPrefs.GetInt("car"+(counter+1)) == 1)
			{play_upgrade.texture = Resources.Load("play_upgrade") as Texture;}
			else
			{play_upgrade.texture = Resources.Load("buy_upgrade") as Texture;}
			
		}
		
		// prev moves only from 1 or above, so counter never drops below 0.
		if(prev.GetScreenRect().Contains(tap) && counter>0 && counter<=10)
		{
			counter--;
			VehicleAnimationPrev(counter);
			if(PlayerPrefs.GetInt("car"+(counter+1)) == 1)
			{play_upgrade.texture = Resources.Load("play_upgrade") as Texture;}
			else
			{play_upgrade.texture = Resources.Load("buy_upgrade") as Texture;}
			
		}
		
		
		// The texture name decides the action. play_upgrade stores the one-based vehicle and loads
		// the Loading scene; Level_Selected carries the level because it is static.
		if(play_upgrade.GetScreenRect().Contains(tap) && play_upgrade.texture.name == "play_upgrade")
		{
			car_selected = counter+1;
			Debug.Log("Current level"+Level_Selected);
			Application.LoadLevel("Loading");
		}
		
		// Because this check comes after the play check, a purchase that swaps the texture to
		// play_upgrade does not also start the level on the same tap.
		if(play_upgrade.GetScreenRect().Contains(tap) && play_upgrade.texture.name == "buy_upgrade")
		{
			CheckCarPurchase(counter);
		}
		// backValue 3 brings back the vehicle page and 4 the title before the store slides out.
		if(back_store.GetScreenRect().Contains(tap))
		{
			if(backValue == 3)
			{UpgradeIn();}
			if(backValue == 4)
			{TitleIn();}
			backValue = 0;
			StoreOut();
		}

		
	}
	
	/// <summary>
	/// car_id is the zero-based counter, and the switch uses the one-based vehicle number. Each
	/// case buys only when saved money is at least the price, subtracting it and marking the car
	/// owned. Example: with 12000 money and car_id 2 (vehicle 3, price 10000), money becomes 2000
	/// and car3 becomes 1. Case 1 changes nothing. Afterwards both money labels and the play/buy
	/// sprite are refreshed from PlayerPrefs whether or not a purchase happened.
	/// </summary>
	void CheckCarPurchase(int car_id)
	{
		switch(car_id+1)
		{
			case 1:break;
			case 2: { Debug.Log("buy car2");
				if(PlayerPrefs.GetInt("Money") >=5000)
				{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-5000);
				 PlayerPrefs.SetInt("car2",1);
				}
				break;}
			case 3: { Debug.Log(" buy car3"); 
					if(PlayerPrefs.GetInt("Money") >=10000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-10000);
					PlayerPrefs.SetInt("car3",1);}
					break;}
			case 4: { Debug.Log("buy car4");
					if(PlayerPrefs.GetInt("Money") >=25000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-25000);
					PlayerPrefs.SetInt("car4",1);}
					break;}
			case 5: { Debug.Log("buy car5"); 
					if(PlayerPrefs.GetInt("Money") >=50000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-50000);
					PlayerPrefs.SetInt("car5",1);}
					break;}
			case 6: { Debug.Log("buy car6"); 
					if(PlayerPrefs.GetInt("Money") >=75000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-75000);
					PlayerPrefs.SetInt("car6",1);}
					break;}
			case 7: { Debug.Log("buy car7"); 
					if(PlayerPrefs.GetInt("Money") >=125000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-125000);
					PlayerPrefs.SetInt("car7",1);}
					break;}
			case 8: { Debug.Log("buy car8"); 
					if(PlayerPrefs.GetInt("Money") >=150000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-150000);
					PlayerPrefs.SetInt("car8",1);}
					break;}
			case 9: { Debug.Log("buy car9"); 
					if(PlayerPrefs.GetInt("Money") >=200000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-200000);
					PlayerPrefs.SetInt("car9",1);}
					break;}
			case 10: { Debug.Log("buy car10"); 
					if(PlayerPrefs.GetInt("Money") >=300000)
					{PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-300000);
					PlayerPrefs.SetInt("car10",1);}
					break;}
		}
		
		money.text = "$ "+PlayerPrefs.GetInt("Money");
		Menumoney.text = "$ "+PlayerPrefs.GetInt("Money");
		if(PlayerPrefs.GetInt("car"+(car_id+1)) == 1)
		{play_upgrade.texture = Resources.Load("play_upgrade") as Texture;}
		else
		{play_upgrade.texture = Resources.Load("buy_upgrade") as Texture;}
	}
	
	/// <summary>
	/// Called after counter has been raised, so count is at least 1 and card[count-1] is the card
	/// being left. Example: count 3 slides the Bikes row to 3 * -17 = -51, card 3 to x 0.7 and card
	/// 2 off to x 2.
	/// </summary>
	void VehicleAnimationNext(int count)
	{
		iTween.MoveTo(Bikes.gameObject,iTween.Hash("x",count*-increase,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(card[count].gameObject,iTween.Hash("x",0.7f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(card[count-1].gameObject,iTween.Hash("x",2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	/// <summary>
	/// Called after counter has been lowered, so count+1 is at most 9 and is the card being left.
	/// At count 0 the row goes to -3, the same x UpgradeIn uses, rather than 0 * -17.
	/// </summary>
	void VehicleAnimationPrev(int count)
	{
		if(count!=0)
		{
			iTween.MoveTo(Bikes.gameObject,iTween.Hash("x",count*-increase,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		}
		else
		{
			iTween.MoveTo(Bikes.gameObject,iTween.Hash("x",-3f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		}
		iTween.MoveTo(card[count].gameObject,iTween.Hash("x",0.7f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(card[count+1].gameObject,iTween.Hash("x",2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	#region TITLE
	/// <summary>
	/// Fades the background in at once, then brings each title sprite into place with delays
	/// staggered from 0.4 to 2.3 seconds. The coordinates here and in every In and Out method are
	/// iTween MoveTo targets in viewport fractions. The Out methods park the same sprites at 2, -1
	/// or -2, outside the screen.
	/// </summary>
	public void TitleIn()
	{
		iTween.FadeTo(title_bg.gameObject, iTween.Hash("alpha",1, "time",0.1f));
		
		iTween.FadeTo(Reckless.gameObject, iTween.Hash("alpha",1, "time",0.5f,"delay",0.4f, "easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(Reckless.gameObject,iTween.Hash("x",0.54,"y",0.14f,"time",0.5f,"delay",0.4f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Reckless.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.4f,"easeType",iTween.EaseType.spring));

        iTween.MoveTo(menu_store_btn.gameObject,iTween.Hash("x",0.475f,"y",0.06f,"time",1f,"delay",1.9f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(Menumoney.gameObject,iTween.Hash("x",0.85f,"y",0.93f,"time",0.5f,"delay",1f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(removeAds_btn.gameObject,iTween.Hash("x",0.03f,"y",0.03f,"time",0.5f,"delay",2.3f,"easeType",iTween.EaseType.spring));
		
		iTween.MoveTo(menu_rateus_btn.gameObject,iTween.Hash("x",0.39f,"y",0.03f,"time",0.5f,"delay",2.3f,"easeType",iTween.EaseType.spring));
		iTween.MoveTo(menu_settings_btn.gameObject,iTween.Hash("x",0.19f,"y",0.06f,"time",1f,"delay",1.3f,"easeType",iTween.EaseType.spring));
		
		iTween.MoveTo(play_btn.gameObject,iTween.Hash("x",0.01f,"y",0.03f,"time",1f,"delay",0.9f,"easeType",iTween.EaseType.spring));
			
		iTween.MoveTo(menu_moregames_btn.gameObject,iTween.Hash("x",0.333f,"y",0.06f,"time",1f,"delay",1.6f,"easeType",iTween.EaseType.spring));
		
	}
	
	/// <summary>
	/// Moves each title sprite only in y, to 2 or -2, and fades the background; TitleIn sets both x
	/// and y, so it restores them exactly.
	/// </summary>
	private void TitleOut()
	{
		iTween.MoveTo(Reckless.gameObject,iTween.Hash("y",2f,"time",0.1f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(Menumoney.gameObject,iTween.Hash("y",2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(play_btn.gameObject,iTween.Hash("y",-2f,"time",0.1f,"delay",0f,"easeType",iTween.EaseType.easeOutExpo));
			
		iTween.MoveTo(menu_settings_btn.gameObject,iTween.Hash("y",-2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(menu_moregames_btn.gameObject,iTween.Hash("y",-2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		
		iTween.MoveTo(menu_store_btn.gameObject,iTween.Hash("y",2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(menu_rateus_btn.gameObject,iTween.Hash("y",-2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.MoveTo(removeAds_btn.gameObject,iTween.Hash("y",-2f,"time",0.2f,"delay",0f,"easeType",iTween.EaseType.easeInOutExpo));
		
		iTween.FadeTo(title_bg.gameObject, iTween.Hash("alpha",0, "time",0.1f));
	}
	#endregion
	
	/// <summary>
	/// Shared completion handler for both unlock-all popups; it only logs the chosen answer, so
	/// neither answer changes any saved data.
	/// </summary>
	void OnDialogClose1(MNDialogResult result) 
	{
		switch(result) 
		{
			case MNDialogResult.YES:
				Debug.Log("Yes button pressed");
				break;
			case MNDialogResult.NO:
				Debug.Log("No button pressed");
				break;
		}
	}
	#region LevelSelection
	
	/// <summary>
	/// Static flag read in Start: a value of 1 advances Level_Selected by one level and is then
	/// cleared to 0.
	/// </summary>
	public static int levelcomplete;

	/// <summary>
	/// Container of the level sprites; its position decides whether level taps and swipe tracking
	/// are active.
	/// </summary>
	public GameObject levels;

	/// <summary>
	/// Counts visits to the level list while some level is still locked; the unlock-all popup fires
	/// when it reaches 3.
	/// </summary>
	public int level_selection_counter = 0;
	public int vehicle_selection_counter  =0;
	/// <summary>
	/// Brings in the level list. When the drop finishes, iTween calls Complete on this game object.
	/// The unlock-all button is raised only while levels_unlock is not 15. Each level sprite
	/// reloads Level/levelN from Resources if unlocked, or Level/levelN_lock otherwise.
	/// </summary>
	void LevelIn()
	{
			iTween.FadeTo(level_selection_bg.gameObject, iTween.Hash("alpha",1, "time",0.1f));
					
			iTween.MoveTo(Achievement.gameObject,iTween.Hash("y",0.04f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",0.04f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(moregames.gameObject,iTween.Hash("y",0.03f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));

			iTween.MoveTo(back.gameObject,iTween.Hash("y",0.03f,"delay",0.3f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(level_title.gameObject,iTween.Hash("y",0.83f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(GameObject.Find("Levels").gameObject,iTween.Hash("y",0.03f,"delay",0.1f,"easeType",iTween.EaseType.easeInBounce,"oncomplete","Complete","oncompletetarget",gameObject));

			if(PlayerPrefs.GetInt("levels_unlock") !=15)
			iTween.MoveTo(UnlockAllLevelsBTN.gameObject,iTween.Hash("y",0.03f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			for(int i=0;i<15;i++)
			{
				if(i<=PlayerPrefs.GetInt("levels_unlock"))
				{level[i].texture = Resources.Load("Level/level"+(i+1)) as Texture;}
				else
				{level[i].texture = Resources.Load("Level/level"+(i+1)+"_lock") as Texture;}
			}

			if(PlayerPrefs.GetInt("levels_unlock") !=15)
			{
				// The counter climbs to 3, the popup is built, and the counter returns to 0, so
				// the popup shows on visits 3, 6, 9 and so on.
				if(level_selection_counter <3 )
					level_selection_counter++;

				if(level_selection_counter==3)
				{
					Debug.Log("level selection visited thrice_____unlock all levels popup");
					MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Levels","Do you want to Unlock All Levels ?");
					dialog.OnComplete += OnDialogClose1;
					level_selection_counter =0;
				}
			}
	}
	
	void ModeSelectionIn()
	{
		// With at most 10000 money and free mode locked, the locked button is shown. With at least
		// 10000 and free mode still locked, 10000 is deducted and free mode is saved as unlocked.
		// Exactly 10000 matches the first test, so it never reaches the deduction. In every case
		// the free, career and back buttons then slide in.
		if(PlayerPrefs.GetInt("Money") <=10000 && PlayerPrefs.GetInt("Freemode_Unlocked") ==0)
		{
			iTween.MoveTo(FreeMode_Locked_BTN.gameObject,iTween.Hash("x",0.55f,"time",0.4f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		}
		else if(PlayerPrefs.GetInt("Money") >=10000 && PlayerPrefs.GetInt("Freemode_Unlocked") ==0)
		{
			PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")-10000);
			PlayerPrefs.SetInt("Freemode_Unlocked",1);
		}
		
		iTween.FadeTo(mode_selection_bg.gameObject, iTween.Hash("alpha",1, "time",0.1f));
				
		iTween.MoveTo(FreeMode_BTN.gameObject,iTween.Hash("x",0.55f,"time",0.4f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		
		iTween.MoveTo(CareerMode_BTN.gameObject,iTween.Hash("x",0.17f,"time",0.4f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		
		iTween.MoveTo(back_ModeSelection.gameObject,iTween.Hash("y",0.87f,"time",0.4f,"delay",0.2f,"easeType",iTween.EaseType.linear));
		

	}
	
	/// <summary>
	/// Moves both free-mode buttons off to the right, the career button off to the left and the
	/// back button above the screen.
	/// </summary>
	void ModeSelectionOut()
	{
		iTween.FadeTo(mode_selection_bg.gameObject, iTween.Hash("alpha",0, "time",0.1f));
				
		iTween.MoveTo(FreeMode_BTN.gameObject,iTween.Hash("x",1f,"time",0.1f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		iTween.MoveTo(FreeMode_Locked_BTN.gameObject,iTween.Hash("x",1f,"time",0.1f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		
		iTween.MoveTo(CareerMode_BTN.gameObject,iTween.Hash("x",-1f,"time",0.1f,"delay",0.1f,"easeType",iTween.EaseType.linear));
		
		iTween.MoveTo(back_ModeSelection.gameObject,iTween.Hash("y",2f,"time",0.1f,"delay",0.0f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	/// <summary>
	/// Besides reversing LevelIn, this also moves the settings button to y 1 and the levels
	/// container to y 1. That takes the container away from y 0.03, so level taps stop counting.
	/// </summary>
	void LevelOut()
	{
			iTween.FadeTo(level_selection_bg.gameObject, iTween.Hash("alpha",0, "time",0.1f));
					
			iTween.MoveTo(Achievement.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(leaderboard.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			
			iTween.MoveTo(moregames.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));

			iTween.MoveTo(back.gameObject,iTween.Hash("y",2f,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(settings.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(UnlockAllLevelsBTN.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(GameObject.Find("Levels").gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
			iTween.MoveTo(level_title.gameObject,iTween.Hash("y",2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	#endregion
	
	#region UPGRADE CAR
	/// <summary>
	/// Always opens on the first vehicle: counter is reset to 0, card[0] slides in and Bikes jumps
	/// to x -3. The unlock-all button appears if any of car1 to car10 is not owned. The play/buy
	/// sprite is not set here, so it keeps its last texture.
	/// </summary>
	void UpgradeIn()
	{
		iTween.FadeTo(upgrade_bg.gameObject, iTween.Hash("alpha",1, "time",0.5f));
		
		iTween.MoveTo(back_upgrade.gameObject,iTween.Hash("y",0.75f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(next.gameObject,iTween.Hash("y",0.27f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(prev.gameObject,iTween.Hash("y",0.27f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(play_upgrade.gameObject,iTween.Hash("y",0.03f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Store_Btn.gameObject,iTween.Hash("y",0.9f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(money.gameObject,iTween.Hash("y",0.93f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Upgrade_moregames.gameObject,iTween.Hash("y",0.03f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
		if(PlayerPrefs.GetInt("car9")!=1 || PlayerPrefs.GetInt("car1")!=1 || PlayerPrefs.GetInt("car2")!=1 || PlayerPrefs.GetInt("car3")!=1 || PlayerPrefs.GetInt("car4")!=1 || PlayerPrefs.GetInt("car5")!=1 || PlayerPrefs.GetInt("car6")!=1 || PlayerPrefs.GetInt("car7")!=1 || PlayerPrefs.GetInt("car8")!=1 || PlayerPrefs.GetInt("car10")!=1)
		{
			iTween.MoveTo(UnlockAllVehiclesBTN.gameObject,iTween.Hash("y",0.03f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		}
		counter=0;
			iTween.MoveTo(card[0].gameObject,iTween.Hash("x",0.7f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(Bikes,iTween.Hash("x",-3f,"time",0.1));
		
		
		
		if(PlayerPrefs.GetInt("car9")!=1 || PlayerPrefs.GetInt("car1")!=1 || PlayerPrefs.GetInt("car2")!=1 || PlayerPrefs.GetInt("car3")!=1 || PlayerPrefs.GetInt("car4")!=1 || PlayerPrefs.GetInt("car5")!=1 || PlayerPrefs.GetInt("car6")!=1 || PlayerPrefs.GetInt("car7")!=1 || PlayerPrefs.GetInt("car8")!=1 || PlayerPrefs.GetInt("car10")!=1)
		{	
			// Unlike the level list, the counter rises to 3 and the popup fires on the next visit
			// after that. It therefore shows on the fourth qualifying visit and then on every
			// fourth.
			if(vehicle_selection_counter <3 )
			vehicle_selection_counter++;
			else if(vehicle_selection_counter==3)
			{
				Debug.Log("vehicle selection visited thrice_______Unlock all vehicles");
				MobileNativeDialog dialog = new MobileNativeDialog("Unlock All vehicles","Do you want to Unlock All vehicles?");
				dialog.OnComplete += OnDialogClose1;
				vehicle_selection_counter=0;
			}
		}
	}
	
	/// <summary>
	/// Moves all ten cards to x 2 and the Bikes row to x 20, so UpgradeIn always starts from an
	/// empty row.
	/// </summary>
	void UpgradeOut()
	{
		iTween.FadeTo(upgrade_bg.gameObject, iTween.Hash("alpha",0, "time",0.1f));
		
		iTween.MoveTo(back_upgrade.gameObject,iTween.Hash("y",2f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(next.gameObject,iTween.Hash("y",1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(prev.gameObject,iTween.Hash("y",1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(play_upgrade.gameObject,iTween.Hash("y",-1f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Store_Btn.gameObject,iTween.Hash("y",1f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(moneystrip.gameObject,iTween.Hash("y",1f,"delay",0.25f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(money.gameObject,iTween.Hash("y",2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Upgrade_moregames.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(UnlockAllVehiclesBTN.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		
		for(int i=0;i<10;i++)
		{
			iTween.MoveTo(card[i].gameObject,iTween.Hash("x",2f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		}
		
		iTween.MoveTo(Bikes,iTween.Hash("x",20f,"time",0.1));
	}

	#endregion
	
	#region SETTINGS
	/// <summary>
	/// Lowers the settings title, close, sound, renrilin and more-games sprites into view and fades
	/// the background in.
	/// </summary>
	void SettingsIn()
	{
		iTween.MoveTo(settings_title.gameObject,iTween.Hash("y",0.83f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.FadeTo(setting_bg.gameObject, iTween.Hash("alpha",1, "time",0.2f));
		
		iTween.MoveTo(setting_close.gameObject,iTween.Hash("y",0.08f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(setting_sound.gameObject,iTween.Hash("y",0.08f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(renrilin.gameObject,iTween.Hash("y",0.34f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(setting_moregames.gameObject,iTween.Hash("y",0.08f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	/// <summary>
	/// Sends the title and close sprites up to y 1 and the other settings sprites down to y -1.
	/// </summary>
	void SettingsOut()
	{
		iTween.FadeTo(setting_bg.gameObject, iTween.Hash("alpha",0, "time",0.2f));
		iTween.MoveTo(setting_close.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(settings_title.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(setting_sound.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(renrilin.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(setting_moregames.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	#endregion
	
	#region ABOUT
	/// <summary>
	/// Fades the about background in and lowers its close button to y 0.8; AboutOut reverses both.
	/// </summary>
	void AboutIn()
	{
		iTween.FadeTo(about_bg.gameObject, iTween.Hash("alpha",1, "time",0.2f));
		iTween.MoveTo(about_close.gameObject,iTween.Hash("y",0.8f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	void AboutOut()
	{
		iTween.FadeTo(about_bg.gameObject, iTween.Hash("alpha",0, "time",0.2f));
		iTween.MoveTo(about_close.gameObject,iTween.Hash("y",1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}
	#endregion
	
	#region STORE
	/// <summary>
	/// The four product tiles rise to y 0.25 and their buttons to 0.23 after a 0.5-second delay, so
	/// store taps respond only after that slide.
	/// </summary>
	void StoreIn()
	{
		iTween.FadeTo(Store_Bg.gameObject, iTween.Hash("alpha",1, "time",0.2f));
		
		iTween.MoveTo(back_store.gameObject,iTween.Hash("y",0.04f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(noads.gameObject,iTween.Hash("y",0.25f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(boosterpack.gameObject,iTween.Hash("y",0.25f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(megapack.gameObject,iTween.Hash("y",0.25f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(propack.gameObject,iTween.Hash("y",0.25f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(noads_btn.gameObject,iTween.Hash("y",0.23f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(boosterpack_btn.gameObject,iTween.Hash("y",0.23f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(megapack_btn.gameObject,iTween.Hash("y",0.23f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(store_title.gameObject,iTween.Hash("y",0.84f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(propack_btn.gameObject,iTween.Hash("y",0.23f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
	}
	
	/// <summary>
	/// Tiles go up to y 1.3 and the buttons and title down to -1, outside the screen.
	/// </summary>
	void StoreOut()
	{
		iTween.FadeTo(Store_Bg.gameObject, iTween.Hash("alpha",0, "time",0.2f));
		
		iTween.MoveTo(back_store.gameObject,iTween.Hash("y",2f,"delay",0.5f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(noads.gameObject,iTween.Hash("y",1.3f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(boosterpack.gameObject,iTween.Hash("y",1.3f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(megapack.gameObject,iTween.Hash("y",1.3f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(propack.gameObject,iTween.Hash("y",1.3f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(noads_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(boosterpack_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(megapack_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		
		iTween.MoveTo(store_title.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
		iTween.MoveTo(propack_btn.gameObject,iTween.Hash("y",-1f,"delay",0.1f,"easeType",iTween.EaseType.easeOutExpo));
	}

	#endregion
	
	/// <summary>
	/// Records where a press began and, while it is held, stores the horizontal distance to the
	/// current pointer in diff. On the press frame both branches run, so diff restarts at 0 for
	/// each new touch. diff keeps its last held value after release, and CheckForTap reads it in
	/// the same Update. A release after any sideways drag is therefore not taken as a level choice.
	/// </summary>
	void SwipeWindow()
    {
        if(Input.GetMouseButtonDown(0))
        {
            intpos = Input.mousePosition;
        }

        if(Input.GetMouseButton(0))
        {
            secondpos = Input.mousePosition;
            diff = secondpos.x-intpos.x;
        }
	}

}
