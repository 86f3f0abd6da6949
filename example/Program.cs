// Does the engine's part: opens the lobby, then buys each product identifier given, as the buy buttons would.
using UnityEngine;

Application.loadedLevelName = "Main Menu";
MainScreen mainScreen = new MainScreen { coinsText = new TextMesh() };
InAppController inAppController = new InAppController();
mainScreen.SendMessage("Awake");
inAppController.SendMessage("Awake");
mainScreen.SendMessage("Start");
inAppController.SendMessage("Start");
System.Console.WriteLine("Coins shown: " + mainScreen.coinsText.text);
foreach (string productIdentifier in args)
{
	inAppController.PurchaseProduct(productIdentifier);
}
System.Console.WriteLine("Coins shown: " + mainScreen.coinsText.text);
