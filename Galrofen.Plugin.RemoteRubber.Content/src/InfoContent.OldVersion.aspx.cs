/*
 * Serves a page that lists content rows from HelpSql in a paged repeater and fills a forum
 * drop-down. On first load, Page_Load reads page, save, name, id and num from the query string and
 * turns save into a DataView row filter. It then passes the page size, page number and filter to
 * BindRepeater and calls bindList. BindRepeater keeps only rows with OrderID 0 or 999, pages them
 * with PagedDataSource, and writes pager HTML into the pages element. LeftTitle, ReturnStr and
 * ReturnURL build display strings and URLs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galrofen.Common;

namespace Galrofen.Plugin.RemoteRubber.Content
{
	public class InfoContent: System.Web.UI.Page
	{
		protected HtmlSelect ddlforum;
		protected HtmlGenericControl pages;
		protected Repeater Repeater1;

		protected void bindList()
		{
			this.ddlforum.DataTextField = "name";
			this.ddlforum.DataValueField = "fid";
			DataTable table = Galrofen.Forum.Forums.GetForumListTable();
			this.ddlforum.DataSource = table;
			this.ddlforum.DataBind();
			// The placeholder is added after DataBind, which would otherwise replace it; it ends
			// up last in the list, and setting Value to "0" selects it.
			this.ddlforum.Items.Add(new ListItem(">>选择版块<<", "0"));
			this.ddlforum.Value = "0";
		}

		protected void BindRepeater(int pagesize, int pg, string wherefile)
		{
			HelpSql helpsql = new HelpSql();
			DataView dvs = new DataView(helpsql.BindContent(0, true, 10.0, "SelectContent").Tables[0]);
			if (wherefile != "")
			{
				// The caller's condition is joined to the OrderID rule, e.g. "IsPost=true and
				// (OrderID=0 or OrderID=999)"; the parentheses keep the or from splitting the and.
				dvs.RowFilter = wherefile + " and (OrderID=0 or OrderID=999)";
			}
			else
			{
				dvs.RowFilter = "OrderID=0 or OrderID=999";
			}
			PagedDataSource objPds = new PagedDataSource();
			objPds.DataSource = dvs;
			objPds.AllowPaging = true;
			objPds.PageSize = pagesize;
			// pg is 1-based, as read from the query string, while PagedDataSource counts from 0,
			// so page 1 maps to index 0.
			objPds.CurrentPageIndex = pg - 1;
			this.pages.InnerHtml = helpsql.BindPages(pg, 8, objPds.PageCount, EscapeUrl(Request.RawUrl));
			this.Repeater1.DataSource = objPds;
			this.Repeater1.DataBind();
		}

		private static string EscapeUrl(string url)
		{
			// Percent-encodes quotes, angle brackets, spaces and backticks before the URL goes
			// into pager HTML or is returned.
			return url.Replace("\"", "%22").Replace("'", "%27").Replace("<", "%3C").Replace(">", "%3E").Replace(" ", "%20").Replace("`", "%60");
		}

		protected string LeftTitle(string str, int size)
		{
			if (str.Length > size)
			{
				// Remove(size) keeps the first size characters, so "abcdef" with size 4 becomes
				// "abcd...".
				str = str.Remove(size) + "...";
			}
			return str;
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			int pageid = 1;
			// pageid stays 1 unless the page value converts to a positive number.
			if (Request.QueryString["page"] != null && Convert.ToInt32(Request.QueryString["page"]) > 0)
			{
				pageid = Convert.ToInt32(Request.QueryString["page"]);
			}
			if (!this.Page.IsPostBack)
			{
				string save_where = "";
				int rows = 20;
				if (Request.QueryString["save"] != null)
				{
					string save_value;
					if ((save_value = Request.QueryString["save"].ToString()) != null)
					{
						if (save_value == "true")
						{
							save_where = "IsPost=true";
						}
						else if (save_value == "false")
						{
							save_where = "IsPost=false";
						}
						else if (save_value == "object")
						{
							// Single quotes are removed from name before it is wrapped in quotes
							// in the filter.
							save_where = "GetObjectName='" + Convert.ToString(Request.QueryString["name"] ?? "").Replace("'", "").Trim() + "'";
						}
						else if (save_value == "forum")
						{
							// id is converted to an integer, so only a number is placed in the
							// filter.
							save_where = "SaveForumID=" + Convert.ToInt32(Request.QueryString["id"]);
						}
					}
				}
				if (Request.QueryString["num"] != null)
				{
					rows = Convert.ToInt32(Request.QueryString["num"]);
				}
				BindRepeater(rows, pageid, save_where);
				bindList();
			}
		}

		protected string ReturnStr(bool b)
		{
			if (b == true)
			{
				return "<font color='#00ff00'>已入库</font>";
			}
			else
			{
				return "<font color=\"red\">未入库</font>";
			}
		}

		protected string ReturnURL()
		{
			string oldUrl = EscapeUrl(Request.RawUrl);
			// Cuts the URL at the last num parameter, dropping it and everything after it, then
			// appends ? or & so a new parameter can follow; e.g. "/x.aspx?save=true&num=20&page=2"
			// becomes "/x.aspx?save=true&".
			int index1 = oldUrl.LastIndexOf("&num=");
			int index2 = oldUrl.LastIndexOf("?num=");
			if (index1 >= 0)
			{
				oldUrl = oldUrl.Remove(index1);
			}
			if (index2 >= 0)
			{
				oldUrl = oldUrl.Remove(index2);
			}
			if (oldUrl.LastIndexOf("?") >= 0)
			{
				return oldUrl + "&";
			}
			else
			{
				return oldUrl + "?";
			}
		}
	}
}
