/*
 * Runs the same four-panel rule wizard as the older page, adding a capture type and two extra rule
 * flags. Steps 1 to 3 fetch or preview only when their own checkbox (CheckBox1, CheckBox2 or
 * CheckBox3) is ticked; otherwise they just switch panels. In step 2, type "1" follows a link and
 * downloads the content page. Type "2" builds an XML address with GetVedioUrl, reads it into a
 * DataSet and lists its items directly on the preview panel. Save copies the controls, now
 * including IsReverse, IsReturnWhenRepeate and GetType, into a Model for HelpSql.AddGetFile.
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
    public partial class GetTopic : System.Web.UI.Page
    {
        /// <summary>
        /// On the first request, binds the forum list and, for action=edit with an id, loads the
        /// stored rule into the controls.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                bindList();
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "edit" && Request.QueryString["id"] !=null)
                {
                    // Rows[0] throws when no rule has the requested id, and Convert.ToInt32 throws
                    // on a non-numeric id; neither exception is caught.
                    DataRow dr = new HelpSql().BindGetFile(System.Convert.ToInt32(Request.QueryString["id"]), false, 0, 0,"").Tables[0].Rows[0];
                    txtID.Value = dr["id"].ToString();
                    txtObajectName.Text = dr["Name"].ToString();
                    txtUrl.Text = dr["SiteUrl"].ToString();
                    this.ddlEndcong.SelectedValue = dr["Enconding"].ToString();
                    this.cbDownFile.Checked = Convert.ToBoolean(dr["DownFile"]);
                    this.cbGetPage.Checked = Convert.ToBoolean(dr["GetPages"]);
                    // These two flags are loaded and saved only by this page, travelling through
                    // Model.IsReverse and Model.IsReturnWhenRepeate.
                    cbReverse.Checked = Convert.ToBoolean(dr["IsReverse"]);
                    cbReturnByRepeate.Checked = Convert.ToBoolean(dr["IsReturnWhenRepeate"]);
                    txtlisturl.Text = dr["ListUrl"].ToString();
                    // The stored list ends with a comma, for example "2,4,", so Split also yields
                    // an empty last entry that matches no item with a non-empty value.
                    string str = dr["ClearContent"].ToString();
                    foreach (string s in str.Split(','))
                    {
                        foreach (ListItem li in cbClear.Items)
                        {
                            if (li.Value == s)
                            {
                                li.Selected = true;
                            }
                        }
                    }
                    txtListStart.Text = dr["ListStart"].ToString();
                    txtListOver.Text = dr["ListOver"].ToString();
                    txtLinkStart.Text = dr["LinkStart"].ToString();
                    txtLinkOver.Text = dr["LinkOver"].ToString();
                    txtTitleStart.Text = dr["TitleStart"].ToString();
                    txtTitleOver.Text = dr["TitleOver"].ToString();
                    txtContentStart.Text = dr["ContentStart"].ToString();
                    txtContentOver.Text = dr["ContentOver"].ToString();
                    txtClear.Text = dr["RexgeContent"].ToString();
                    txtContentReplace.Text = dr["ReplaceContent"].ToString();
                    txtPageUrl.Text = dr["PagesUrl"].ToString();
                    txtStartNum.Text = dr["IntStart"].ToString();
                    txtOverNum.Text = dr["IntOver"].ToString();
                    cbReplace.Checked = Convert.ToBoolean(dr["IsReplace"]);
                    cbRexge.Checked = Convert.ToBoolean(dr["IsRexge"]);
                    txtContentPage.Text = dr["ContenPage"].ToString();
                    this.cbContentPage.Checked = Convert.ToBoolean(dr["IsContenPage"]);
                    this.txtContentPageStart.Text = dr["ContenPageStart"].ToString();
                    this.txtContentPageOver.Text = dr["ContenPageOver"].ToString();
                    this.txtContentPageStartA.Text = dr["ContentPageStartA"].ToString();
                    this.txtContentPageStartB.Text = dr["ContentPageStartB"].ToString();
                    this.txtContentPageUrlA.Text = dr["ContentPageUrlA"].ToString();
                    this.cbzidong.Checked = Convert.ToBoolean(dr["ContentPageUrlB"]);
                    // Setting SelectedValue throws when the stored value is not among the items.
                    // This is why bindList runs first for ddlforum, and why the stored GetType
                    // must be one of the ddlgettype values.
                    this.ddlforum.SelectedValue = dr["SaveForumID"].ToString();
                    this.ddlgettype.SelectedValue = dr["GetType"].ToString();
                }
            }
        }  
          
        /// <summary>
        /// Binds forum names as text and fid as value. It must run before ddlforum.SelectedValue is
        /// assigned.
        /// </summary>
        protected void bindList()
        {
            ddlforum.DataTextField = "name";
            ddlforum.DataValueField = "fid";
            DataTable dt = Galrofen.Forum.Forums.GetForumListTable();
            ddlforum.DataSource = dt;
            ddlforum.DataBind();
        }

        protected void btNext1_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                div_no1.Visible = false;
                div_no2.Visible = true;
                // When CheckBox1 is clear, nothing is downloaded and txtListHtml keeps its current
                // text, but the panel still advances.
                if (CheckBox1.Checked)
                {
                    GetFile gf = new GetFile();
                    try
                    {
                        txtListHtml.Text = gf.GetHtmlCode(txtlisturl.Text, ddlEndcong.SelectedValue);
                    }
                    catch (Exception ee)
                    {
                        txtListHtml.Text = "获取源码失败！出现如下错误：" + ee.Message;
                    }
                }
            }
        }

        protected void btNext2_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                div_no2.Visible = false;
                div_no3.Visible = true;
                if (CheckBox2.Checked)
                {
                    try
                    {
                        GetFile gf = new GetFile();
                        // The list region is cut once and shared by both capture types.
                        string listHtml = gf.KillHtmlCode(txtListHtml.Text, txtListStart.Text, txtListOver.Text);
                        string url="";
                        string gettype = this.ddlgettype.SelectedValue;
                        if (gettype != null)
                        {
                            switch (gettype)
                            {
                                // Type "1" extracts a link from the list region, passing the site
                                // URL along, and downloads that page into txtContentHtml for step
                                // 3.
                                case "1":
                                    url = gf.GetUrl(listHtml, txtLinkStart.Text, txtLinkOver.Text,txtUrl.Text);
                                    txtContentHtml.Text = gf.GetHtmlCode(url, ddlEndcong.SelectedValue);
                                    break;
                                case "2":
                                    // Type "2" skips step 3 and shows the preview panel at once.
                                    this.div_no3.Visible = false;
                                    this.div_no4.Visible = true;
                                    // On this branch the dropdown value passed here is always "2".
                                    url = gf.GetVedioUrl(listHtml, txtLinkStart.Text, txtLinkOver.Text, this.ddlgettype.SelectedValue);
                                    DataSet ds = new DataSet();
                                    // ReadXml accepts the returned string as a file path or URL
                                    // and infers one table per repeating element.
                                    ds.ReadXml(url);
                                    // If the document has no channel, item or info element, the
                                    // table lookup returns null and the resulting exception lands
                                    // in the catch below.
                                    this.lbTitle.Text = HttpUtility.HtmlEncode(ds.Tables["channel"].Rows[0]["title"].ToString());
                                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                                    // Merge folds the info table into item, so the loop also
                                    // visits rows and columns taken from info.
                                    ds.Tables["item"].Merge(ds.Tables["info"]);
                                    foreach (DataRow dr in ds.Tables["item"].Rows)
                                    {
                                        // Names and ids are HtmlEncoded, while the literal <br/>
                                        // is left raw so that each entry renders on its own line.
                                        sb.AppendLine("视频名称：");
                                        sb.AppendLine(HttpUtility.HtmlEncode(dr["title"].ToString()));
                                        sb.AppendLine("视频ID：");
                                        sb.AppendLine(HttpUtility.HtmlEncode(dr["id"].ToString()));
                                        sb.AppendLine("<br/>");
                                    }
                                    this.lbContent.Text = sb.ToString(); 
                                    break;
                                // Any other type value fetches nothing and leaves the panels as
                                // they were set above.
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception ee)
                    {
                        // Errors from either branch end up in the step 3 text box.
                        txtContentHtml.Text ="获取内容页代码失败，引发错误的原因如下："+ ee.Message;
                    }
                }
            }
        }
        protected void btNext3_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                div_no3.Visible = false;
                div_no4.Visible = true;
                // When CheckBox3 is clear, the preview panel is shown without recomputing the
                // labels.
                if (CheckBox3.Checked)
                {
                    try
                    {
                        GetFile gf = new GetFile();
                        // HtmlEncode keeps the extracted markup visible as text in the labels
                        // rather than rendered.
                        lbTitle.Text = HttpUtility.HtmlEncode(gf.KillHtmlCode(txtContentHtml.Text, txtTitleStart.Text, txtTitleOver.Text));
                        lbContent.Text = HttpUtility.HtmlEncode(gf.KillHtmlCode(txtContentHtml.Text, txtContentStart.Text, txtContentOver.Text));
                    }
                    catch (Exception ee)
                    {
                        this.lbTitle.Text = ee.Message;
                    }
                }
            }
        }

        protected void btSave_Click(object sender, EventArgs e)
        {
            // The numeric fields and the capture type go through Convert.ToInt32 outside the try
            // block, so bad input throws out of the handler.
            if (IsValid)
            {
                Model m =new Model();
                m.ID = Convert.ToInt32(this.txtID.Value);
                m.Name = this.txtObajectName.Text;
                m.SiteUrl = this.txtUrl.Text;
                m.ListUrl = txtlisturl.Text;
                m.Enconding = this.ddlEndcong.SelectedValue;
                m.DownFile = this.cbDownFile.Checked;
                m.IsReverse = this.cbReverse.Checked;
                m.IsReturnWhenRepeate = this.cbReturnByRepeate.Checked;
                m.GetPages = this.cbGetPage.Checked;
                m.PagesUrl = this.txtPageUrl.Text;
                m.IntStart = Convert.ToInt32(this.txtStartNum.Text);
                m.IntOver = Convert.ToInt32(this.txtOverNum.Text);
                string str = "";
                // Selected cleanup values are joined with a trailing comma, for example "2,4,",
                // which is the form Page_Load splits back.
                foreach (ListItem li in cbClear.Items)
                {
                    if (li.Selected)
                    {
                        str += li.Value + ",";
                    }
                }
                m.ClearContent = str;
                m.ListStart = txtListStart.Text;
                m.ListOver = txtListOver.Text;
                m.LinkStart = txtLinkStart.Text;
                m.LinkOver = txtLinkOver.Text;
                m.TitleStart = txtTitleStart.Text;
                m.TitleOver = txtTitleOver.Text;
                m.ContentStart = txtContentStart.Text;
                m.ContentOver = txtContentOver.Text;
                m.IsReplace = cbReplace.Checked;
                m.IsRexge = cbRexge.Checked;
                m.ReplaceContent = txtContentReplace.Text;
                m.RexgeContent = txtClear.Text;
                m.IsContenPage = Convert.ToBoolean(this.cbContentPage.Checked);
                m.ContenPageStart = Convert.ToInt32(this.txtContentPageStart.Text);
                m.ContenPageOver = Convert.ToInt32(this.txtContentPageOver.Text);
                m.ContentPageStartA = this.txtContentPageStartA.Text;
                m.ContentPageStartB = this.txtContentPageStartB.Text;
                m.ContentPageUrlA = this.txtContentPageUrlA.Text;
                // Stored as the text "True" or "False" and parsed back with Convert.ToBoolean on
                // load.
                m.ContentPageUrlB = this.cbzidong.Checked.ToString();
                 m.ContenPage = txtContentPage.Text;
                 m.SaveForumID = Convert.ToInt32(this.ddlforum.SelectedValue);
                 // FindByValue returns null when the value is not in the list, and reading .Text
                 // would then throw.
                 m.SaveForumName = ddlforum.Items.FindByValue(ddlforum.SelectedValue).Text;
                m.GetType =Convert.ToInt32(this.ddlgettype.SelectedValue);
                 HelpSql hs = new HelpSql();
                 // Only the database write is guarded. On failure the message is shown and Save
                 // stays available.
                 try
                 {
                     hs.AddGetFile(m);
                 }
                 catch (Exception er){
                     lbContent.Text = er.Message;
                     return;
                 }
                 this.lbTitle.Text = "恭喜你！项目添加完成！";
                 this.lbContent.Text = "5秒内将自动跳转到管理页面！请稍后……！<br/>如不跳转请点击转向<a href=\"GetFile.aspx\">管理页面</a>";
                 // txtID is not updated after an insert, so pressing Save again would add a second
                 // row; hiding Save and the last Back button prevents that from this panel.
                 this.btSave.Visible = false;
                 this.btUp3.Visible = false;
            }
        }

        protected void btUp1_Click(object sender, EventArgs e)
        {
            // The Back buttons only change panel visibility; nothing is fetched again.
            div_no2.Visible = false;
            div_no1.Visible = true;
        }

        protected void btUP2_Click(object sender, EventArgs e)
        {
            div_no3.Visible = false;
            div_no2.Visible=true;
        }

        protected void btUp3_Click(object sender, EventArgs e)
        {
            div_no4.Visible = false;
            div_no3.Visible = true;
        }

    }
}
