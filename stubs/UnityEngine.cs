// Stand-in for the Unity engine, which is not rebuilt: only the members the game's scripts call,
// plus SendMessage and TextMesh for the start that plays the engine's part. PlayerPrefs live in memory.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void  print (object message)
		{
			Console.WriteLine(message);
		}
		
		public void  SendMessage (string methodName)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
		
		public void  Invoke (string methodName, float time)
		{
			Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(task => SendMessage(methodName));
		}
	}
	
	public class TextMesh
	{
		public string text;
	}
	
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		
		public static void  SetInt (string key, int value)
		{
			values[key] = value;
		}
		
		public static int  GetInt (string key, int defaultValue)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}
		
		public static void  DeleteAll ()
		{
			values.Clear();
		}
	}
	
	public static class Debug
	{
		public static void  Log (object message)
		{
			Console.WriteLine(message);
		}
	}
	
	public static class Application
	{
		public static int loadedLevel = 0;
		public static string loadedLevelName = string.Empty;
		
		public static void  LoadLevel (int index)
		{
			loadedLevel = index;
		}
	}
}
