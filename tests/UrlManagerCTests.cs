/*
 * Pins UrlManagerC's path rules with xUnit: each test calls Set to give every static setting a
 * known value, then compares built paths with literal strings. The tests cover the server URL,
 * file-scheme prefixing, in-app versus downloaded roots, the serverRes override, per-platform
 * bundle extensions, folder layouts, head icons and the channel enum's numbering. All state is
 * shared statics, so the tests run one at a time.
 */
using System;
using UnityEngine;
using Xunit;

// UrlManagerC, the stand-in and the game's settings are static: no test may run beside another.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class UrlManagerCTests
{
	const string Url = "http://cdn.test/r1/taiwanResources";

	// Plays the engine's and the caller's part, as the game sets them before it loads anything.
	static void Set (RuntimePlatform platform, bool serverRes = false)
	{
		// Every setting is reset on each call, so a change such as root /r2 or serverRes true
		// cannot leak into the next test.
		Application.platform = platform;
		// Dropping the last two segments of this path leaves /g, the local root the Windows cases
		// expect.
		Application.dataPath = "/g/Proj/Assets";
		Application.persistentDataPath = "/p";
		ServerConfigC.cdn_server = "cdn.test";
		UrlManagerC.serverRootPath = "/r1";
		UrlManagerC.serverRes = serverRes;
	}

	[Fact]
	public void ServerUrl_FollowsServerRootPath ()
	{
		Set (RuntimePlatform.Android);
		Assert.Equal (Url, UrlManagerC.getUrl ());
		Assert.Equal (Url + "/v.txt", UrlManagerC.GetServerFilePath ("/v.txt"));
		// The URL changes after a root change, so a result from the first call is not reused.
		UrlManagerC.serverRootPath = "/r2";
		Assert.Equal ("http://cdn.test/r2/taiwanResources", UrlManagerC.getUrl ());
		UrlManagerC.serverRes = true;
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		Assert.Equal ("http://cdn.test/r2/taiwanResources/v.txt", UrlManagerC.GetServerFilePath ("/v.txt"));
	}

	[Fact]
	public void GetPath_PrefixesFileSchemeOnListedPlatformsOnly ()
	{
		foreach (var platform in new[] { RuntimePlatform.WindowsPlayer, RuntimePlatform.WindowsEditor, RuntimePlatform.Android, RuntimePlatform.IPhonePlayer, RuntimePlatform.OSXEditor }) {
			Set (platform);
			Assert.Equal ("file:///a/b.txt", UrlManagerC.GetPath ("/a/b.txt"));
		}
		// WebPlayer, and Android with serverRes on, return the path unchanged.
		Set (RuntimePlatform.WindowsWebPlayer);
		Assert.Equal ("/a/b.txt", UrlManagerC.GetPath ("/a/b.txt"));
		Set (RuntimePlatform.Android, serverRes: true);
		Assert.Equal ("/a/b.txt", UrlManagerC.GetPath ("/a/b.txt"));
	}

	/// <summary>
	/// Each row gives the bundled root (jar!/assets on Android, Raw on iPhone, StreamingAssets
	/// elsewhere), the downloaded root (under persistentDataPath, or the dataPath's grandparent on
	/// Windows) and that root without a scheme.
	/// </summary>
	[Theory]
	[InlineData (RuntimePlatform.Android, "jar:file:///g/Proj/Assets!/assets/taiwanResources", "file:///p/taiwanResources", "/p/taiwanResources")]
	[InlineData (RuntimePlatform.WindowsPlayer, "file:///g/Proj/Assets/StreamingAssets/taiwanResources", "file:///g/taiwanResources", "/g/taiwanResources")]
	[InlineData (RuntimePlatform.WindowsEditor, "file:///g/Proj/Assets/StreamingAssets/taiwanResources", "file:///g/taiwanResources", "/g/taiwanResources")]
	[InlineData (RuntimePlatform.IPhonePlayer, "file:///g/Proj/Assets/Raw/taiwanResources", "file:///p/taiwanResources", "/p/taiwanResources")]
	[InlineData (RuntimePlatform.OSXEditor, "file:///g/Proj/Assets/StreamingAssets/taiwanResources", "file:///p/taiwanResources", "/p/taiwanResources")]
	[InlineData (RuntimePlatform.WindowsWebPlayer, Url, Url, Url)]
	public void ResourceRoots_PerPlatform (RuntimePlatform platform, string inAppRoot, string downloadedRoot, string localRoot)
	{
		Set (platform);
		Assert.Equal (inAppRoot + "/x.ab", UrlManagerC.GetRealResourcesRootPath ("/x.ab"));
		// Passing false picks the downloaded root and true the bundled one; a path alone gives the
		// bundled root plus the path.
		Assert.Equal (downloadedRoot, UrlManagerC.GetRealResourcesRootPath ("", false));
		Assert.Equal (inAppRoot, UrlManagerC.GetRealResourcesRootPath ("", true));
		Assert.Equal (localRoot, UrlManagerC.ResourcesRootPath ());
	}

	[Fact]
	public void ServerRes_TakesOverEveryPlatformRoot ()
	{
		// Covers all six enum values, WebPlayer included.
		foreach (RuntimePlatform platform in Enum.GetValues (typeof (RuntimePlatform))) {
			Set (platform, serverRes: true);
			Assert.Equal (Url + "/x.ab", UrlManagerC.GetRealResourcesRootPath ("/x.ab"));
			Assert.Equal (Url, UrlManagerC.GetRealResourcesRootPath ("", false));
			Assert.Equal (Url, UrlManagerC.ResourcesRootPath ());
		}
	}

	/// <summary>
	/// The bundled folder itself, without the taiwanResources subfolder.
	/// </summary>
	[Theory]
	[InlineData (RuntimePlatform.Android, "jar:file:///g/Proj/Assets!/assets/v.txt")]
	[InlineData (RuntimePlatform.IPhonePlayer, "file:///g/Proj/Assets/Raw/v.txt")]
	[InlineData (RuntimePlatform.WindowsPlayer, "file:///g/Proj/Assets/StreamingAssets/v.txt")]
	[InlineData (RuntimePlatform.OSXEditor, "file:///g/Proj/Assets/StreamingAssets/v.txt")]
	public void GetInlayFilePath_PerPlatform (RuntimePlatform platform, string expected)
	{
		Set (platform);
		Assert.Equal (expected, UrlManagerC.GetInlayFilePath ("v.txt"));
	}

	[Fact]
	public void LocalResourcePath_DropsLastTwoSegmentsOfDataPath ()
	{
		Set (RuntimePlatform.WindowsEditor);
		// "Proj/Assets" is dropped, leaving "D:/W" plus "/taiwanResources".
		Application.dataPath = "D:/W/Proj/Assets";
		Assert.Equal ("D:/W/taiwanResources", UrlManagerC.getLocalResourcePath ());
		// With no separator the segment drop falls outside the string and throws.
		Application.dataPath = "Assets";
		Assert.Throws<ArgumentOutOfRangeException> (() => UrlManagerC.getLocalResourcePath ());
	}

	/// <summary>
	/// OSXEditor is the only row where the bundle extension (.ab) differs from the audio one (.os).
	/// </summary>
	[Theory]
	[InlineData (RuntimePlatform.IPhonePlayer, ".os", ".os")]
	[InlineData (RuntimePlatform.WindowsWebPlayer, ".web", ".web")]
	[InlineData (RuntimePlatform.Android, ".ab", ".ab")]
	[InlineData (RuntimePlatform.WindowsEditor, ".ab", ".ab")]
	[InlineData (RuntimePlatform.WindowsPlayer, ".ab", ".ab")]
	[InlineData (RuntimePlatform.OSXEditor, ".ab", ".os")]
	public void BundlePaths_TakeThePlatformExtension (RuntimePlatform platform, string bundle, string audio)
	{
		Set (platform, serverRes: true);
		Assert.Equal (Url + "/roles/hero" + bundle, UrlManagerC.ModelPath ("hero"));
		Assert.Equal (Url + "/rolesOther/hero" + bundle, UrlManagerC.ModelPath ("hero", "rolesOther"));
		// The sprite name follows the bundle path after a "?".
		Assert.Equal (Url + "/uiatlas/common" + bundle + "?btn", UrlManagerC.ModuleAtlasPath ("common", "btn"));
		Assert.Equal ("skill" + bundle, UrlManagerC.getTypeByPlatForm ("skill"));
		Assert.Equal (Url + "/audio/1001" + audio, UrlManagerC.GetAudioPath ("1001"));
	}

	[Fact]
	public void FolderPaths_UnderTheResourceRoot ()
	{
		// GetMptPath takes a path with its leading slash, the others take bare names.
		Set (RuntimePlatform.Android);
		const string root = "jar:file:///g/Proj/Assets!/assets/taiwanResources";
		Assert.Equal (root + "/maps/city/city.ab", UrlManagerC.GetMapPath ("city", "city.ab"));
		Assert.Equal (root + "/configs/item.json", UrlManagerC.GetConfigPath ("item.json"));
		Assert.Equal (root + "/images/bg.png", UrlManagerC.GetImagesPath ("bg.png"));
		Assert.Equal (root + "/roles/hero.ab", UrlManagerC.GetRolesPath ("hero.ab"));
		Assert.Equal (root + "/maps/city.mpt", UrlManagerC.GetMptPath ("/maps/city.mpt"));
	}

	[Fact]
	public void HeadPaths_UnderImages ()
	{
		Set (RuntimePlatform.WindowsEditor);
		const string images = "file:///g/Proj/Assets/StreamingAssets/taiwanResources/images";
		// 2 and 1 join as "u21", and true adds "_b".
		Assert.Equal (images + "/u21_b.png", UrlManagerC.GetHeadPath (2, 1, true));
		Assert.Equal (images + "/u21.png", UrlManagerC.GetHeadPath (2, 1, false));
		Assert.Equal (images + "/icon/10001.png", UrlManagerC.GetNpcHead (10001));
		Assert.Equal (images + "/icon/petIcon/p7.png", UrlManagerC.GetPetHeadPath ("p7"));
	}

	[Fact]
	public void Channels_EachNumberNamesOneMember ()
	{
		Assert.Equal (12, (int)SDKPlatformCType.huawei);
		Assert.Equal ("uc", SDKPlatformCType.uc.ToString ());
		Assert.Equal (SDKPlatformCType.OPPO, Enum.Parse<SDKPlatformCType> ("OPPO"));
		// Forty names, with each of 1 to 40 defined, means every number from 1 to 40 has exactly
		// one name and no name lies outside that range.
		Assert.Equal (40, Enum.GetNames (typeof (SDKPlatformCType)).Length);
		for (int i = 1; i <= 40; i++) {
			Assert.True (Enum.IsDefined (typeof (SDKPlatformCType), i));
		}
	}
}
