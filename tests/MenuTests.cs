using System.Linq;
using UnityEngine;
using Xunit;

// Menu's pages and buttons, through the example's scene, taps and frames.
public class MenuTests : SceneTest
{
	[Fact]
	public void FirstStartSetsThePrefsShowsTheMoneyAndSlidesTheTitleIn()
	{
		Run("wait 3");
		Assert.Equal("$ 100", Text("Money"));
		Assert.Equal("$ 100", Text("MenuMoney"));
		Assert.Equal(new[] { 100, 1, 0, 0, 1 }, new[] { "Money", "car1", "car2", "levels_unlock", "db" }.Select(PlayerPrefs.GetInt));
		// PlayBtn starts in column 2 at (0.728, -1), and the title slide brings it to (0.01,
		// 0.03).
		Assert.Equal(new Vector3(0.01f, 0.03f, 0f), Where("PlayBtn"));
		Assert.Contains("would show the MENU ad", Log);
		Assert.Same(Object.FindObjectOfType<SoundsManager>(), SoundsManager._instance);
		SoundsManager first = SoundsManager._instance;
		Object.Destroy(new GameObject("Sounds2").AddComponent<SoundsManager>());
		Assert.Same(first, SoundsManager._instance);
	}

	[Fact]
	public void ALaterStartKeepsThePrefs()
	{
		Run("wait 1");
		PlayerPrefs.SetInt("Money", 500);
		// PlayerPrefs is a static dictionary that LoadScene leaves alone, so the 500 set here
		// survives into the rebuilt scene.
		Host.LoadScene();
		Assert.Null(SoundsManager._instance);
		MenuScene.Build();
		Run("wait 1");
		Assert.Equal("$ 500", Text("Money"));
	}

	[Fact]
	public void BackFromAFinishedLevelSelectsTheNextAndOpensTheVehiclePage()
	{
		Run("wait 1");
		// Finishing the last level, Level15, wraps the selection round to Level1.
		foreach (var (done, next) in new[] { ("Level3", "Level4"), ("Level15", "Level1") })
		{
			Menu.Level_Selected = done;
			Menu.levelcomplete = 1;
			MenuScene.Build();
			Run("wait 2");
			Assert.Equal(next, Menu.Level_Selected);
			Assert.Equal(0, Menu.levelcomplete);
			Assert.Equal(0.03f, Where("Play_Upgrade").y);
		}
	}

	[Fact]
	public void PlayShowsTheLevelsAndEveryThirdVisitAsksToUnlockThemAll()
	{
		Run("wait 2", "tap PlayBtn", "wait 2");
		// Levels rests at world y -1, local -1.03, in its holder at 0.03, so world 0.03 here means
		// local 0.
		Assert.Equal(0.03f, Where("Levels").y);
		Assert.Equal("level1", Art("Level1"));
		Assert.Equal("level2_lock", Art("Level2"));
		Run("tap Back", "wait 2", "tap PlayBtn", "wait 2", "tap Back", "wait 2");
		Assert.Equal(0, Count("Dialog stand-in: Unlock All Levels"));
		// Only the third opening of the level page raises the unlock dialog, and answering yes
		// logs Yes button pressed.
		Run("tap PlayBtn", "wait 2", "answer yes");
		Assert.Equal(1, Count("Dialog stand-in: Unlock All Levels"));
		Assert.Contains("Yes button pressed", Log);
	}

	[Fact]
	public void ATapOnAnUnlockedLevelSelectsItAndALockedOneDoesNothing()
	{
		Run("wait 2", "tap PlayBtn", "wait 2", "tap Level2");
		Assert.Equal("", Menu.Level_Selected);
		Run("tap Level1", "wait 2");
		Assert.Equal("Level1", Menu.Level_Selected);
		Assert.Equal(0.03f, Where("Play_Upgrade").y);
	}

	[Fact]
	public void ALevelTapCountsOnlyWithTheRowInPlaceAndNoDrag()
	{
		// Half a second into the slide the row is not yet in place, so this tap selects nothing.
		Run("wait 2", "tap PlayBtn", "wait 0.5", "tap Level1");
		Assert.Equal("", Menu.Level_Selected);
		Run("wait 2");
		Rect level = GameObject.Find("Level1").guiTexture.GetScreenRect();
		// Pressed 300 px left of Level1, dragged onto it and released there: the drag keeps the
		// release from selecting it.
		foreach (var (x, held) in new[] { (level.x - 300f, true), (level.x + 1f, true), (level.x + 1f, false) })
		{
			Host.SetMouse(new Vector3(x, level.y + 1f, 0f), held);
			Host.Frame();
		}
		Assert.Equal("", Menu.Level_Selected);
	}

	[Fact]
	public void TheVehiclePageWalksBuysAndPlaysCars()
	{
		Run("wait 2", "tap PlayBtn", "wait 2", "tap Level1", "wait 2", "tap Next", "wait 2");
		Assert.Equal(0.7f, Where("Card2").x);
		Assert.Equal(2f, Where("Card1").x);
		Assert.Equal("buy_upgrade", Art("Play_Upgrade"));
		Run("tap Play_Upgrade");
		// car2 costs 5000: with 100 the tap buys nothing, and with 5000 it spends all of it and
		// sets car2 to 1.
		Assert.Equal(new[] { 100, 0 }, new[] { PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("car2") });
		PlayerPrefs.SetInt("Money", 5000);
		Run("tap Play_Upgrade");
		Assert.Equal(new[] { 0, 1 }, new[] { PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("car2") });
		Assert.Equal("$ 0", Text("Money"));
		Assert.Equal("$ 0", Text("MenuMoney"));
		Assert.Null(Host.requestedLevel);
		// Once car2 is owned the same button plays: car 2 is selected and the Loading scene is
		// asked for through the stubbed LoadLevel.
		Run("tap Play_Upgrade");
		Assert.Equal(2, Menu.car_selected);
		Assert.Equal("Loading", Host.requestedLevel);
		Run("tap Prev", "wait 2");
		Assert.Equal(0.7f, Where("Card1").x);
	}

	[Fact]
	public void TheFourthVehicleVisitAsksToUnlockThemAll()
	{
		Run("wait 2", "tap PlayBtn", "wait 2");
		// The dialog stays away through the first three visits and appears once during the fourth.
		for (int visit = 1; visit <= 4; visit++)
		{
			Assert.Equal(0, Count("Dialog stand-in: Unlock All vehicles"));
			Run("tap Level1", "wait 2", "tap Back_Upgrade", "wait 2");
		}
		Assert.Equal(1, Count("Dialog stand-in: Unlock All vehicles"));
	}

	[Fact]
	public void UnlockAllUnlocksEveryLevelAndVehicle()
	{
		Run("wait 2", "tap PlayBtn", "wait 2", "tap UnlockAllLevels");
		Assert.Equal(15, PlayerPrefs.GetInt("levels_unlock"));
		Assert.All(Enumerable.Range(1, 15), i => Assert.Equal("level" + i, Art("Level" + i)));
		Run("tap Level15", "wait 2", "tap UnlockAllVehicles");
		Assert.All(Enumerable.Range(1, 10), i => Assert.Equal(1, PlayerPrefs.GetInt("car" + i)));
	}

	[Fact]
	public void TheStoreAsksBillingForEachPackAndReturnsWhereItWasOpened()
	{
		Run("wait 2", "tap StoreBtn", "wait 2", "tap noads", "tap propack", "tap boosterpack", "tap megapack");
		// The scene names each SKU after its pack, so each tap shows which of allSkus it asked for.
		foreach (string sku in new[] { "noads", "propack", "boosterpack", "megapack" })
			Assert.Contains("Billing stand-in: " + sku + " not paid", Log);
		Assert.Equal(100, PlayerPrefs.GetInt("Money"));
		Run("tap Back_Store", "wait 2");
		Assert.Equal(0.03f, Where("PlayBtn").y);
		Run("tap PlayBtn", "wait 2", "tap Level1", "wait 2", "tap Store_Btn", "wait 2");
		// Opened from the vehicle page, the store sends Play_Upgrade down to -1, and Back_Store
		// brings that page back rather than the main menu.
		Assert.Equal(-1f, Where("Play_Upgrade").y);
		Run("tap Back_Store", "wait 2");
		Assert.Equal(0.03f, Where("Play_Upgrade").y);
	}

	[Fact]
	public void BackButtonsReturnToThePageBefore()
	{
		Run("wait 2", "tap PlayBtn", "wait 2", "tap Level1", "wait 2", "tap Back_Upgrade", "wait 2");
		Assert.Equal(0.03f, Where("Levels").y);
		Run("tap Back", "wait 2");
		// Leaving the level page moves Levels up to world y 1, local 0.97, rather than back to its
		// resting -1.
		Assert.Equal(1f, Where("Levels").y);
		Assert.Equal(0.03f, Where("PlayBtn").y);
	}

	[Fact]
	public void MoreGamesButtonsOpenThePageAndTheOthersLogTheirLine()
	{
		Run("wait 3", "tap MoreGamesBtn", "tap RateUsBtn", "tap RemoveAdsBtn", "tap PlayBtn", "wait 2", "tap Moregames",
			"tap Achievements", "tap Leaderboards", "tap Settings", "wait 2", "tap Settings_MoreGames", "tap Settings_Close",
			"wait 2", "tap Level1", "wait 2", "tap Upgrade_moregames");
		// MoreGamesBtn, Moregames, Settings_MoreGames and Upgrade_moregames each open the more
		// games page once, four in all.
		Assert.Equal(4, Count("would show the more games page"));
		foreach (string line in new[] { "Menu rate us", "remove ads", "Achievement pressed", "leaderboard pressed" })
			Assert.Contains(line, Log);
	}
}
