using System.Net;
using System.Web;

namespace Galrofen.Common
{
	/// <summary>
	/// Request操作类
	/// </summary>
	public class DNTRequest
	{
		/// <summary>
		/// 取得客户端IP，取不到或不是IP时返回127.0.0.1
		/// </summary>
		public static string GetIP()
		{
			HttpContext context = HttpContext.Current;
			string ip = context == null ? null : context.Request.UserHostAddress;
			IPAddress address;
			if (string.IsNullOrEmpty(ip) || !IPAddress.TryParse(ip, out address))
				return "127.0.0.1";
			return ip;
		}
	}
}
