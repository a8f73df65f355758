/*
 * Declares a page class deriving from SetupPage, with an empty load handler.
 */
using System;
using Galrofen.Install;
namespace Galrofen.Web.install
{
	/// <summary>
	/// 成功完成页面的处理.
	/// </summary>
	public class succeed : SetupPage
	{
		/// <summary>
		/// Does nothing when the page loads.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{

		}
	}
}
