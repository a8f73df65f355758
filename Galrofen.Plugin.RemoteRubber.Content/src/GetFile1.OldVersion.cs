using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    public class GetFile1 : System.Web.UI.Page
    {
        protected Button btGetFile;
        protected CheckBox cbTime;
        protected DropDownList ddlObject;
        protected DropDownList ddlTimes;
        protected HtmlForm form1;
        protected Repeater Repeater1;

        protected void btGetFile_Click(object sender, EventArgs e)
        {
            Server.Transfer("StartGet.aspx?Action=GetFile");
        }

        protected void BindR()
        {
            HelpSql b = new HelpSql();
            Repeater1.DataSource = b.BindGetFile(0, true, 10, "SelectObject").Tables[0];
            Repeater1.DataBind();

            ddlObject.DataTextField = "Name";
            ddlObject.DataValueField = "id";
            ddlObject.DataSource = b.BindGetFile(0, true, 10, "SelectObject").Tables[0];
            ddlObject.DataBind();

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            BindR();
            if (Request.QueryString["DeleteCache"] != null && Request.QueryString["DeleteCache"] == "<DELETE_CACHE_TOKEN>")
            {
                HelpSql h = new HelpSql();
                h.ClearCache();
            }

        }
    }
}
