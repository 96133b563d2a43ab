/// <summary>
/// Holds a static server root path string, empty until assigned.
/// </summary>
public class SceneData
{
	public static string serverRootPath = string.Empty; //服务器根目录
}
