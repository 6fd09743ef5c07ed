/*
 * Each test drives the built menu scene with the example's command lines and checks what the other
 * scripts leave behind, while the last two resize Screen and call the fitting helpers directly.
 */
using UnityEngine;
using Xunit;

// The scene's other scripts: a paid purchase, the sound icon, the help overlay, the swipe row, and the
// fitting rules that Menu rests on.
public class ComponentTests : SceneTest
{
	[Fact]
	public void APaidPurchaseAddsMoneyOrRemovesAds()
	{
		Run("wait 2", "tap StoreBtn", "wait 2");
		GoogleIAB.answerPaid = true;
		Run("tap propack");
		// The first start leaves 100 in Money, so 80100 means the paid propack added 80000.
		Assert.Equal(80100, PlayerPrefs.GetInt("Money"));
		Run("tap noads");
		MenuScene.Build();
		Run("wait 1");
		Assert.Contains("ads removed, no MENU ad", Log);
	}

	[Fact]
	public void TheSoundButtonTurnsSoundOffAndOnWithItsIcon()
	{
		Run("wait 2");
		Assert.Equal("sound_on", Art("Settings_Sound"));
		Run("tap SettingsBtn", "wait 2", "tap Settings_Sound");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("sound_off", Art("Settings_Sound"));
		Run("tap Settings_Sound");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("sound_on", Art("Settings_Sound"));
		Run("tap Settings_Close", "wait 2");
		Assert.Equal(0.03f, Where("PlayBtn").y);
	}

	[Fact]
	public void TheHelpOverlayIgnoresAnEarlyPressAndGoesOnALaterOne()
	{
		// Half a second in, a tap leaves the overlay in place; a second later one destroys it, and
		// a destroyed object leaves the scene list, so Find gives null.
		Run("wait 0.5", "tap Help");
		Assert.NotNull(GameObject.Find("Help"));
		Run("wait 1", "tap Help");
		Assert.Null(GameObject.Find("Help"));
	}

	[Fact]
	public void ASwipeSnapsToTheValueItProjectsToAndAShortOneEasesBack()
	{
		SwipeControl control = Object.FindObjectOfType<SwipeControl>();
		Run("wait 1");
		// At 1280 x 800 the band's middle is 230 + 200 = 430 from the top, so Swipe drags along y
		// 800 - 430 = 370.
		Assert.Equal(new Rect(0f, 230f, 1280f, 400f), control.mouseRect);
		Assert.Equal(5, control.maxValue);
		Assert.Equal(1000f, control.partWidth);
		// 400 px is 0.4 of a value; the drag's speed over the last frames carries it past 0.5.
		Run("swipe 700 300", "wait 1");
		Assert.Equal(1, control.currentValue);
		Assert.Equal(1f, control.smoothValue, 3);
		Assert.Equal(0f, Where("Row2").x, 2);
		Run("swipe 600 550", "wait 1");
		Assert.Equal(1, control.currentValue);
		Assert.Equal(1f, control.smoothValue, 3);
		Run("swipe 100 1200", "wait 1", "swipe 100 1200", "wait 1");
		Assert.Equal(0, control.currentValue);
		Assert.Equal(0f, control.smoothValue, 3);
	}

	[Fact]
	public void FindAndFitScalesTheInsetByScreenWidthAtTheOrigin()
	{
		Screen.width = 640;
		new GameObject("Button").AddComponent<GUITexture>().pixelInset = new Rect(5f, 7f, 256f, 128f);
		// At width 640 the factor is 0.5 on both axes: 256 x 128 becomes 128 x 64, and the 5, 7
		// origin becomes 0, 0.
		Assert.Equal(new Rect(0f, 0f, 128f, 64f), GUIUtils.FindAndFit("Button").pixelInset);
	}

	[Fact]
	public void ScaledRectScalesEachAxisOnItsOwn()
	{
		Screen.width = 640;
		Screen.height = 600;
		Assert.Equal(new Rect(50f, 60f, 640f, 600f), ScaleController.scaledRect(100f, 80f, 1280f, 800f));
		// HelpScript's own FindAndFit scales Help's 4 x 4 inset per axis: 4 * 640 / 1280 = 2 wide
		// and 4 * 600 / 800 = 3 high.
		Assert.Equal(new Rect(0f, 0f, 2f, 3f), GameObject.Find("Help").GetComponent<HelpScript>().FindAndFit("Help").pixelInset);
	}
}
