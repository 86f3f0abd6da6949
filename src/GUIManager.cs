/*
 * Keeps a static handle set in Awake and writes the coin count into coinsText.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
	internal static GUIManager instance;
	
	public TextMesh coinsText;
	
	void  Awake ()
	{
		instance = this;
	}
	
	internal void  UpdateGUI ()
	{
		coinsText.text = Game.noOfCoinsLeft.ToString();
	}
}
