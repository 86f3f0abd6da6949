/*
 * Start loads saved settings before showing the coin count, so the text reflects stored coins.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour
{
	internal static MainScreen instance;
	
	public TextMesh coinsText;
	
	void  Awake ()
	{
		instance = this;
	}
	
	void  Start ()
	{
		Game.LoadGameSettings();
		UpdateGUI();
	}
	
	internal void  UpdateGUI ()
	{
		coinsText.text = Game.noOfCoinsLeft.ToString();
	}
}
