/*
 * Drives the menu screen, GUI manager and purchase controller as the engine would, checking coin
 * text, saved prefs and purchase flags. Game and store state is static, so the constructor sets it
 * back before each test and parallel runs are off. Play sends every Awake before any Start.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	MainScreen mainScreen = new MainScreen { coinsText = new TextMesh() };
	GUIManager guiManager = new GUIManager { coinsText = new TextMesh() };
	InAppController inAppController = new InAppController();
	
	public GameTests ()
	{
		Game.Reset();
		Game.isReadyForAppStore = true;
		InAppController.hasDoneIap = 0;
		OpenIABTest.instance.answersPaid = false;
		Application.loadedLevelName = "Main Menu";
	}
	
	void  Play ()
	{
		mainScreen.SendMessage("Awake");
		guiManager.SendMessage("Awake");
		inAppController.SendMessage("Awake");
		mainScreen.SendMessage("Start");
		inAppController.SendMessage("Start");
	}
	
	[Fact]
	public void  StartShowsSavedCoinsAndReadsIap ()
	{
		PlayerPrefs.SetInt("Coins Left", 1234);
		PlayerPrefs.SetInt("Has Done IAP", 1);
		Play();
		Assert.Equal("1234", mainScreen.coinsText.text);
		Assert.Equal(1, InAppController.hasDoneIap);
	}
	
	[Fact]
	public void  StorePurchaseIsUnpaidUnlessTheTestPays ()
	{
		Play();
		// The stub store answers unpaid, so coins stay at the 5000 start and no IAP flag is saved.
		inAppController.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(5000, Game.noOfCoinsLeft);
		Assert.Equal(0, PlayerPrefs.GetInt("Has Done IAP", 0));
		
		OpenIABTest.instance.answersPaid = true;
		// Once paid, pack 1 adds 10000: 5000 + 10000 = 15000, saved and shown on the menu text.
		inAppController.PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(15000, PlayerPrefs.GetInt("Coins Left", 0));
		Assert.Equal("15000", mainScreen.coinsText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
		
		// With the level named Game, the GUI manager shows the count, and pack 5 adds 550000 to
		// 15000.
		Application.loadedLevelName = "Game";
		inAppController.PurchaseProduct(InAppController.coinPack5IAPIdentifier);
		Assert.Equal("565000", guiManager.coinsText.text);
		
		inAppController.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
	}
	
	[Fact]
	public void  DummyPurchaseSucceedsAfterTheDelay ()
	{
		Game.isReadyForAppStore = false;
		Play();
		inAppController.PurchaseProduct(InAppController.coinPack2IAPIdentifier);
		Assert.Equal(5000, Game.noOfCoinsLeft);
		// Off the store, the dummy purchase lands after a delay that 4 seconds outlasts, and pack
		// 2 adds 30000 to 5000.
		Thread.Sleep(4000);
		Assert.Equal(35000, Game.noOfCoinsLeft);
	}
	
	[Fact]
	public void  SettingsUnlockReachedThemesLoadBackAndReset ()
	{
		Game.noOfCoinsLeft = 500000;
		Game.isAllThemeUnlocked = 1;
		Game.SaveGameSettings();
		// With 500000 coins, themes 1 to 3 come out unlocked and themes 4 to 8 stay locked.
		Assert.Equal(new[] { 1, 1, 1, 0, 0, 0, 0, 0 }, Enumerable.Range(1, 8).Select(theme => PlayerPrefs.GetInt("Is Theme Unlocked " + theme, 0)));
		
		Game.noOfCoinsLeft = 0;
		Game.isAllThemeUnlocked = 0;
		Game.LoadGameSettings();
		Assert.Equal(500000, Game.noOfCoinsLeft);
		Assert.Equal(1, Game.isAllThemeUnlocked);
		
		Game.Reset();
		// Reset restores the 5000-coin start and clears the theme 2 flag.
		Assert.Equal(5000, Game.noOfCoinsLeft);
		Assert.Equal(0, PlayerPrefs.GetInt("Is Theme Unlocked 2", 0));
	}
}
