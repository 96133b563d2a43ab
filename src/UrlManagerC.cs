/*
 * Builds the URLs and file paths the game loads resources from, choosing by the running Unity
 * platform between a CDN address, files packed inside the build and a writable local cache folder.
 * Most path helpers append a folder and file name to GetRealResourcesRootPath, which also rewrites
 * the shared isLoadInlay flag on each call; because isNewestFileInInlay returns true, any
 * non-empty name resolves to the packed copy. The serverRes flag overrides the platform choice and
 * sends paths to the CDN root. That root is built once by getUrl and cached until serverRootPath
 * is assigned again, which clears the cache.
 */
using System;
using System.IO;
using UnityEngine;

public class UrlManagerC
{
	/// <summary>
	/// When true, GetPath returns its input unchanged, and GetRealResourcesRootPath and
	/// ResourcesRootPath use the CDN root instead of local folders.
	/// </summary>
	public static bool serverRes;
	/// <summary>
	/// Written by every GetRealResourcesRootPath call and read later in that same call; the value
	/// from the last call stays behind.
	/// </summary>
	private static bool isLoadInlay;

	private static string extensionName = ".unity3d"; //文件的后缀名
	private static string sceneExtensionName = ".unity";  //场景后缀名
	/// <summary>
	/// Cached result of getUrl; an empty string means it has not been built yet.
	/// </summary>
	private static string serverResourcesPath = string.Empty;//服务器路径

	//服务器根目录
	public static string serverRootPath
	{
		get{
			return SceneData.serverRootPath;
		}
		set{
			SceneData.serverRootPath = value;
			// Clearing the cache makes the next getUrl rebuild with the new root; without it the
			// old URL would keep being returned.
			serverResourcesPath = string.Empty;
		}
	}

	/// <summary>
	/// 获取server下的根目录
	/// </summary>
	/// <returns>The root path.</returns>
	public static string getUrl ()
	{
		if (serverResourcesPath == string.Empty) {
			// No slash is inserted between the CDN host and the root, so serverRootPath must start
			// with its own "/" for the URL to be well formed.
			serverResourcesPath = "http://" + ServerConfigC.cdn_server + serverRootPath + "/taiwanResources";
		}
		return serverResourcesPath;
	}

	/// <summary>
	/// 获取资源的完整路径
	/// </summary>
	/// <returns>The path.</returns>
	public static string GetPath (string path)
	{
		if(serverRes){
			return path;
		}
		
		string tempPath = path;
		if (Application.platform == RuntimePlatform.WindowsPlayer) {
			tempPath = "file://" + path;
		}
		if (Application.platform == RuntimePlatform.WindowsEditor) {
			tempPath = "file://" + path;
		}
		if(Application.platform==RuntimePlatform.Android){
			tempPath = "file://" + path;
		}
		
		if(Application.platform==RuntimePlatform.IPhonePlayer || Application.platform==RuntimePlatform.OSXEditor){
			tempPath = "file://" + path;
		}
		return tempPath;
	}

	/// <summary>
	/// 获取资源的绝对路径
	/// </summary>
	/// <returns>资源的绝对路径</returns>
	public static string GetRealResourcesRootPath (string fileName = "" , bool isInlayPath = false)
	{
		// With an empty name the result is only the root folder, so this form lets a caller pick
		// packed or cached files directly.
		if (fileName == string.Empty) {
			isLoadInlay = isInlayPath;//如果fileName为空那么认为目的只是为了改isLoadInlay的值
		}else{
			// Since isNewestFileInInlay returns true, a non-empty name ignores isInlayPath and
			// always selects the packed copy.
			isLoadInlay = isNewestFileInInlay (fileName);
		}

		string path = string.Empty;
		if(serverRes){
			path = getUrl();
		} else if (Application.platform == RuntimePlatform.Android) {//安卓真机环境
			if(isLoadInlay){//加载内置文件
				// Packed Android files sit inside the APK, so the jar: scheme with "!/assets"
				// addresses an entry within that archive.
				path = "jar:file://" + Application.dataPath + "!/assets/taiwanResources";
			}else{
				path = "file://" + Application.persistentDataPath + "/taiwanResources";
			}
		} else if (Application.platform == RuntimePlatform.WindowsPlayer) {//windows本地环境
			if(isLoadInlay){
				path = "file://" + Application.dataPath + "/StreamingAssets/taiwanResources";
			}else{
				path = "file://" + getLocalResourcePath () ;
			}
		} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {//windows网页环境
			// The web player always uses the CDN, whatever isLoadInlay holds.
			path = getUrl ();
		} else if (Application.platform == RuntimePlatform.WindowsEditor) {//windows编辑器环境
			if(isLoadInlay){
				path = "file://" + Application.dataPath + "/StreamingAssets/taiwanResources";
			}else{
				path = "file://" + getLocalResourcePath () ;
			}
		} else if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor){//ios真机环境及mac编辑器环境
			if(isLoadInlay){
				// The Mac editor reads the project's StreamingAssets folder, while the iOS player
				// reads the Raw folder of the app bundle.
				path = "file://" + Application.dataPath + (Application.platform == RuntimePlatform.OSXEditor ? "/StreamingAssets" : "/Raw") + "/taiwanResources";
			}else{
				path = "file://" + Application.persistentDataPath + "/taiwanResources";
			}
		}
		// The name is joined with no separator, so it must begin with "/"; on a platform not
		// listed here and without serverRes, path stays empty and only fileName comes back.
		return path + fileName;
	}

	public static string ResourcesRootPath (string url = "")
	{
		if(serverRes){
			url = getUrl ();
		}else{
			if (Application.platform == RuntimePlatform.Android) {
				url = Application.persistentDataPath + "/taiwanResources";
				return url;
			} else if (Application.platform == RuntimePlatform.WindowsPlayer) {
				url = getLocalResourcePath();
				return url;
			} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
				url = getUrl ();
				return url;
			} else if (Application.platform == RuntimePlatform.WindowsEditor) {
				url = getLocalResourcePath();
				return url;
			} else if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor){
				url = Application.persistentDataPath + "/taiwanResources";
				return url;
			}
		}
		return url;
	}

	/// <summary>
	/// 获取依附路径path的数据是否为最新版本，如果是最新版本返回true来加载依附文件，否则返回false加载下载文件
	/// </summary>
	/// <returns><c>true</c> 返回新版本. <c>false</c> 返回老版本.</returns>
	/// <param name="url">Url.</param>
	public static bool isNewestFileInInlay(string url){
		return true;
	}

	
	/// <summary>
	/// 获取依附文件路径
	/// </summary>
	/// <returns>The inlay file path.</returns>
	/// <param name="path">Path.</param>
	public static string GetInlayFilePath (string path)
	{
		// Builds the packed-file location for a relative name; the Windows player branch and the
		// final branch are identical, so every platform other than Android and iOS uses
		// StreamingAssets.
		string tmpPath = string.Empty;
		if (Application.platform == RuntimePlatform.Android) {
			tmpPath = "jar:file://" + Application.dataPath + "!/assets/" + path;
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			tmpPath = "file://" + Application.dataPath + "/Raw/" + path;
		} else if(Application.platform == RuntimePlatform.WindowsPlayer){
			tmpPath = "file://" + Application.dataPath + "/StreamingAssets/" + path;
		}else {
			tmpPath = "file://" + Application.dataPath + "/StreamingAssets/" + path;
		}
		
		return tmpPath;
	}

	/// <summary>
	/// 获取本地缓存目录 例如:D:/UnityWorkSpace/taiwanResources
	/// </summary>
	/// <returns>The local resource path.</returns>
	public static string getLocalResourcePath(){
		string sPath = string.Empty;
		// For dataPath "D:/Game/Build/Game_Data", the first cut gives "D:/Game/Build", the second
		// "D:/Game", and the result is "D:/Game/taiwanResources"; fewer than two "/" characters
		// would make LastIndexOf return -1 and Substring throw.
		sPath = Application.dataPath.Substring (0, Application.dataPath.LastIndexOf ("/"));
		sPath = sPath.Substring (0, sPath.LastIndexOf ("/")) + "/taiwanResources";
		return sPath;
	}
	
	/// <summary>
	/// Gets the model path.
	/// </summary>
	/// <returns>The model path.</returns>
	/// <param name="name">Name.</param>
	/// type - roles , rolesOther
	public static string ModelPath (string name , string type = "roles")
	{
		// Extension follows the same rule as getTypeByPlatForm: ".os" for the iOS player, ".web"
		// for the web player, ".ab" otherwise.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			return GetRealResourcesRootPath ("/" + type + "/" + name + ".os");
		} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
			return GetRealResourcesRootPath ("/" + type+ "/" + name + ".web");
		} else {
			return GetRealResourcesRootPath ("/" + type+ "/" + name + ".ab");
		}
	}

	/// <summary>
	/// Gets the module atlas path.
	/// </summary>
	/// <returns>The module atlas path.</returns>
	/// <param name="atlasName">Atlas name.</param>
	/// <param name="spriteName">Sprite name.</param>
	public static string ModuleAtlasPath (string atlasName, string spriteName, string type = "uiatlas")
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			// The sprite name follows a "?" after the file path, so atlas "main" and sprite "btn"
			// on Android give ".../uiatlas/main.ab?btn".
			return GetRealResourcesRootPath ("/" + type + "/" + atlasName + ".os") + "?" + spriteName;
		} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
			return GetRealResourcesRootPath ("/" + type+ "/" + atlasName + ".web") + "?" + spriteName;
		} else {
			return GetRealResourcesRootPath ("/" + type+ "/" + atlasName + ".ab") + "?" + spriteName;
		}
	}

	/// <summary>
	/// 获取地图资源的相对路径，包括一个对此地图的完整引用。（文件之间存在引用的情况）
	/// </summary>
	/// <returns>The map path.</returns>
	/// <param name="folder">Folder.</param>
	/// <param name="fileName">File name.</param>
	public static string GetMapPath(string folder , string fileName) {
		// Both parts go in unchanged, so folder "f1" and file "m.ab" give "/maps/f1/m.ab" under
		// the resource root.
		return GetRealResourcesRootPath ("/maps/" + folder+ "/" + fileName);
	}

	/// <summary>
	/// Gets the audio path.
	/// </summary>
	/// <returns>The audio path.</returns>
	/// <param name="id">Identifier.</param>
	public static string GetAudioPath (string id)
	{
		// Here the Windows editor, WindowsPlayer and Android use ".ab". Every other platform except
		// the web player, OSXEditor included, gets ".os".
		if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) {
			// Unlike ModelPath, the Mac editor falls through to ".os" here rather than ".ab".
			return GetRealResourcesRootPath ("/audio/" + id + ".ab");
		} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
			return GetRealResourcesRootPath ("/audio/" + id + ".web");
		} else if (Application.platform == RuntimePlatform.Android) {
			return GetRealResourcesRootPath ("/audio/" + id + ".ab");
		} else {
			return GetRealResourcesRootPath ("/audio/" + id + ".os");
		}
	}

	/// <summary>
	/// Gets the config path.
	/// </summary>
	/// <returns>The config path.</returns>
	/// <param name="path">Path.</param>
	public static string GetConfigPath (string path)
	{
		return GetRealResourcesRootPath ("/configs/" + path);
	}
	
	public static string GetImagesPath(string path){
		return GetRealResourcesRootPath ("/images/" + path);
	}

	//get roles path
	public static string GetRolesPath(string fileName){
		return GetRealResourcesRootPath ("/roles/" + fileName);
	}
	
	public static string GetServerFilePath(string path){
		// Always points at the CDN, ignoring serverRes and the platform; path needs a leading "/".
		return getUrl() + path;
	}
	
	public static string GetMptPath(string path){
		// Passes the caller's path straight through, so it must already start with "/".
		return GetRealResourcesRootPath (path);
	}
	
	/// <summary>
	/// 获取平台前缀.
	/// </summary>
	/// <returns>The type by platform.</returns>
	/// <param name="name">Name.</param>
	public static string getTypeByPlatForm(string name){
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			return name + ".os";
		} else if (Application.platform == RuntimePlatform.WindowsWebPlayer) {
			return name + ".web";
		} else {
			return name + ".ab";
		}
	}
	
	/// <summary>
	/// 获取角色头像.
	/// </summary>
	/// <returns>The head path.</returns>
	/// <param name="career">Career.</param>
	/// <param name="gender">Gender.</param>
	/// <param name="isBig">If set to <c>true</c> is big.</param>
	public static string GetHeadPath(int career, int gender, bool isBig){
		// Career and gender are written one after the other as decimal text: career 2, gender 1
		// and isBig true give "/images/u21_b.png".
		string pathSuffix = isBig ? "_b.png" : ".png";
		return GetRealResourcesRootPath ("/images/u" + career + gender + pathSuffix);
	}

	public static string GetNpcHead(long id){
		// The id appears in the file name as decimal text, e.g. 1005 gives
		// "/images/icon/1005.png".
		return GetRealResourcesRootPath ("/images/icon/" + id + ".png");
	}

	public static string GetPetHeadPath(string petID){
		return GetRealResourcesRootPath ("/images/icon/petIcon/" + petID + ".png");
	}

}
