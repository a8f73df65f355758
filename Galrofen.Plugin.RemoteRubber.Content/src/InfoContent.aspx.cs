/*
 * Lists stored collected items in a paged Repeater and fills a board dropdown. Only on the first
 * request, Page_Load turns the page, save, num, name and id query values into a page number, a
 * page size and a filter string. It then calls BindRepeater and after that bindList; postbacks
 * bind nothing. BindRepeater passes the filter, page size and page number to HelpSql's GetCount
 * and BindContent, keeps rows with OrderID 0 or 999 and writes the pager markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    public class InfoContent : Page
    {
        protected HtmlSelect ddlforum;
        protected HtmlGenericControl pages;
        protected Repeater Repeater1;

        protected void Page_Load(object sender, EventArgs e)
        {
            int page = 1;
            string save;
            string bindStr;
            int rows=20;
            // A missing or non-positive page value keeps page 1, and a non-numeric one makes
            // Convert.ToInt32 throw.
            if (Request.QueryString["page"] != null && Convert.ToInt32(Request.QueryString["page"]) > 0)
            {
                page = Convert.ToInt32(Request.QueryString["page"]);
            }
            if (!Page.IsPostBack)
            {

                bindStr = "";
                if (Request.QueryString["save"] != null)
                {
                    if ((save = Request.QueryString["save"].ToString()) != null)
                    {
                        if (save == "true")
                        {
                            bindStr = "IsPost=true";
                        }
                        else
                        {
                            if (save == "false")
                            {
                                bindStr = "IsPost=false";
                            }
                            else
                            {
                                if (save == "object")
                                {
                                    // Single quotes are stripped because the name goes inside a
                                    // quoted filter literal; a missing name gives
                                    // GetObjectName=''.
                                    bindStr = "GetObjectName='" + Convert.ToString(Request.QueryString["name"] ?? "").Replace("'", "").Trim() + "'";
                                }
                                else
                                {
                                    if (save == "forum")
                                    {
                                        // The id passes through Convert.ToInt32, so only a number
                                        // reaches the filter text, and a missing id becomes 0.
                                        bindStr = "SaveForumID=" + Convert.ToInt32(Request.QueryString["id"]).ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                if (Request.QueryString["num"] != null)
                {
                    rows = Convert.ToInt32(Request.QueryString["num"]);
                }
                BindRepeater(rows, page, bindStr);
                bindList();
            }
        }
        protected void bindList()
        {
            ddlforum.DataTextField = "name";
            ddlforum.DataValueField = "fid";
            DataTable dt = Galrofen.Forum.Forums.GetForumListTable();
            ddlforum.DataSource = dt;
            ddlforum.DataBind();
            ddlforum.Items.Add(new ListItem(">>选择版块<<", "0"));
            ddlforum.Value = "0";
        }
        protected void BindRepeater(int pagesize, int pg, string wherefile)
        {
            HelpSql help;
            int pgcount;
            help = new HelpSql();
            // The page count is the ceiling of rows over page size: 45 rows at 20 per page gives
            // (45 + 19) / 20 = 3.
            pgcount = (help.GetCount(wherefile) + pagesize - 1) / pagesize;
            DataView dv = new DataView(help.BindContent(0, true, pagesize, pg, wherefile).Tables[0]);
            if (wherefile != "")
            {

                // A save filter, when given, is ANDed with the OrderID 0 or 999 rule.
                dv.RowFilter = wherefile + " and (OrderID=0 or OrderID=999)";
            }
            else
                dv.RowFilter = "OrderID=0 or OrderID=999";
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dv;
            pds.AllowPaging = true;
            pds.PageSize = pagesize;
            // The page number is handed to BindContent and BindPages, so the PagedDataSource
            // itself stays on its first page.
            pds.CurrentPageIndex = 0;
            pages.InnerHtml = help.BindPages(pg, 8, pgcount, Request.RawUrl);
            Repeater1.DataSource = pds;
            Repeater1.DataBind();
        }
        protected string LeftTitle(string str, int size)
        {
            if (str.Length > size)
            {
                // Cuts the text to size characters and appends an ellipsis, so "Hello World" with
                // size 5 becomes "Hello...".
                str = str.Remove(size) + "...";
            }
            return str;
        }
        protected string ReturnStr(bool b)
        {
            // True yields a green status label and false a red one, both as font markup.
            if (b)
            {
                return "<font color='#00ff00'>已入库</font>";
            }
            else
                return "<font color=\"red\">未入库</font>";
        }

        protected string ReturnURL()
        {
            string url;
            url = Request.RawUrl;
            // Each num marker is cut from its last occurrence to the end, so later parameters go
            // too: "?save=true&num=20&page=2" becomes "?save=true" and is returned as
            // "?save=true&".
            int index1 = url.LastIndexOf("&num=");
            int index2 = url.LastIndexOf("?num=");
            if (index1 >= 0)
            {
                url = url.Remove(index1);
            }
            if (index2 >= 0)
            {
                url=url.Remove(index2);
            }
            if (url.LastIndexOf("?") >= 0)
            {
                return url + "&";
            }
            else
                return url + "?";
        }
    }
}
