/*
 * Keeps the coin balance, theme-unlock flag and game state in static fields shared across scenes,
 * and stores them with PlayerPrefs. SaveGameSettings writes the balance and the all-themes flag,
 * then marks each theme whose threshold the balance reaches. LoadGameSettings reads those two
 * values back, and Reset wipes everything and saves the starting values.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
	public static bool isReadyForAppStore = true;
	
	public static int noOfCoinsLeft = 5000;
	public static Themes currentTheme = Themes.Theme_1;

    /// <summary>
    /// Index i holds the threshold for theme i+1; for example, a balance of 60000 reaches index 1
    /// (50000), so theme 2 is marked, but not index 2, so theme 3 is not.
    /// </summary>
    public static int[] coinToUnlock = new int[] {4000, 50000, 500000, 1000000, 1000000, 5000000, 10000000, 50000000 };
	
	public static GameState currentGameState = GameState.none;
	public static int isAllThemeUnlocked = 0;
	
	
	
	internal static void  Reset ()
	{
		// DeleteAll also clears keys written by other classes, such as the IAP flag, before the
		// defaults are saved again.
		PlayerPrefs.DeleteAll();
		noOfCoinsLeft = 5000;
		isAllThemeUnlocked = 0;
		SaveGameSettings();
	}
	
	
	internal static void  SaveGameSettings ()
	{
		PlayerPrefs.SetInt("Coins Left", noOfCoinsLeft);
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);

        PlayerPrefs.SetInt("Is Theme Unlocked 1", 1);

        // These keys are only ever set to 1, so a theme stays marked after the balance drops below
        // its threshold.
        if (noOfCoinsLeft >= Game.coinToUnlock[1])
            PlayerPrefs.SetInt("Is Theme Unlocked 2", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[2])
            PlayerPrefs.SetInt("Is Theme Unlocked 3", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[3])
            PlayerPrefs.SetInt("Is Theme Unlocked 4", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[4])
            PlayerPrefs.SetInt("Is Theme Unlocked 5", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[5])
            PlayerPrefs.SetInt("Is Theme Unlocked 6", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[6])
            PlayerPrefs.SetInt("Is Theme Unlocked 7", 1);
        if (noOfCoinsLeft >= Game.coinToUnlock[7])
            PlayerPrefs.SetInt("Is Theme Unlocked 8", 1);

        print(isAllThemeUnlocked);
	}
	
	internal static void  LoadGameSettings ()
	{
		// The current in-memory value is the fallback when the key has never been saved.
		noOfCoinsLeft = PlayerPrefs.GetInt("Coins Left", noOfCoinsLeft);
		isAllThemeUnlocked = PlayerPrefs.GetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		
		PlayerPrefs.SetInt("Is Theme Unlocked 1", 1);
        print(isAllThemeUnlocked);
	}
}
