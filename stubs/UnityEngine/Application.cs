// Stand-in for the Unity engine, which these machines lack: only what UrlManagerC calls.
// The caller plays the engine's part by setting the properties.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer,
		WindowsEditor,
		WindowsWebPlayer,
		Android,
		IPhonePlayer,
		OSXEditor,
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; }
		public static string dataPath { get; set; }
		public static string persistentDataPath { get; set; }
	}
}
