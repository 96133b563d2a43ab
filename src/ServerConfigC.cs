/// <summary>
/// Holds the CDN host string that Program and tests assign.
/// </summary>
public class ServerConfigC
{
	public static string cdn_server = string.Empty; //资源服务器地址
}
