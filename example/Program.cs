/*
 * Reads a platform name, data path, persistent path, CDN host and server root from the command
 * line into the shared static settings, then prints each path UrlManagerC builds from them. The
 * settings must all be assigned before the first call, because the tests show UrlManagerC reading
 * them at call time rather than once. An optional sixth argument switches on serverRes, which the
 * tests show moves every resource root onto the CDN URL.
 */
using System;
using UnityEngine;

// Plays the engine's part (platform, dataPath, persistentDataPath) and the caller's part
// (CDN host, server root, serverRes), then prints the paths UrlManagerC builds.
public static class Program
{
	public static int Main (string[] args)
	{
		// Five arguments are required; the sixth is optional, so a shorter list prints usage and
		// exits with code 1.
		if (args.Length < 5) {
			Console.Error.WriteLine ("usage: Example <RuntimePlatform> <dataPath> <persistentDataPath> <cdnHost> <serverRootPath> [server]");
			return 1;
		}
		// Enum.Parse matches member names case-sensitively, such as "Android", and throws
		// ArgumentException on any other text.
		Application.platform = Enum.Parse<RuntimePlatform> (args [0]);
		Application.dataPath = args [1];
		Application.persistentDataPath = args [2];
		ServerConfigC.cdn_server = args [3];
		UrlManagerC.serverRootPath = args [4];
		// Only the exact word "server" sets the flag; any other sixth argument, or none, leaves it
		// false.
		UrlManagerC.serverRes = args.Length > 5 && args [5] == "server";

		Console.WriteLine ("getUrl: " + UrlManagerC.getUrl ());
		Console.WriteLine ("GetServerFilePath: " + UrlManagerC.GetServerFilePath ("/version.txt"));
		Console.WriteLine ("GetPath: " + UrlManagerC.GetPath ("/tmp/a.txt"));
		Console.WriteLine ("GetRealResourcesRootPath (in-app): " + UrlManagerC.GetRealResourcesRootPath ("/a.txt"));
		Console.WriteLine ("GetRealResourcesRootPath (downloaded root): " + UrlManagerC.GetRealResourcesRootPath ());
		Console.WriteLine ("ResourcesRootPath: " + UrlManagerC.ResourcesRootPath ());
		Console.WriteLine ("GetInlayFilePath: " + UrlManagerC.GetInlayFilePath ("version.txt"));
		Console.WriteLine ("getLocalResourcePath: " + UrlManagerC.getLocalResourcePath ());
		Console.WriteLine ("ModelPath: " + UrlManagerC.ModelPath ("hero1"));
		Console.WriteLine ("ModuleAtlasPath: " + UrlManagerC.ModuleAtlasPath ("common", "btn_ok"));
		Console.WriteLine ("getTypeByPlatForm: " + UrlManagerC.getTypeByPlatForm ("skill"));
		Console.WriteLine ("GetAudioPath: " + UrlManagerC.GetAudioPath ("1001"));
		Console.WriteLine ("GetMapPath: " + UrlManagerC.GetMapPath ("city", "city.ab"));
		Console.WriteLine ("GetConfigPath: " + UrlManagerC.GetConfigPath ("item.json"));
		Console.WriteLine ("GetImagesPath: " + UrlManagerC.GetImagesPath ("bg.png"));
		Console.WriteLine ("GetRolesPath: " + UrlManagerC.GetRolesPath ("hero1.ab"));
		Console.WriteLine ("GetMptPath: " + UrlManagerC.GetMptPath ("/maps/city.mpt"));
		Console.WriteLine ("GetHeadPath: " + UrlManagerC.GetHeadPath (2, 1, true));
		Console.WriteLine ("GetNpcHead: " + UrlManagerC.GetNpcHead (10001));
		Console.WriteLine ("GetPetHeadPath: " + UrlManagerC.GetPetHeadPath ("p7"));
		return 0;
	}
}
