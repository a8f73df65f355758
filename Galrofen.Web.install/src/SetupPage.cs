using System.Web.UI;

namespace Galrofen.Install
{
	/// <summary>
	/// 安装页面的基类.
	/// </summary>
	public class SetupPage : Page
	{
	}
}
