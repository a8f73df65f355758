/*
 * Runs a four-panel ASP.NET wizard that builds and saves one page-collection rule, with only one
 * of div_no1 to div_no4 visible at a time. Step 1 downloads the list page through
 * GetFile.GetHtmlCode in the chosen encoding. Step 2 cuts the list region with KillHtmlCode, pulls
 * a link out with GetUrl and downloads that page. Step 3 previews the title and body cut out by
 * their markers. The fetched HTML is carried between postbacks in txtListHtml and txtContentHtml.
 * Save copies the controls into a Model for HelpSql.AddGetFile, and a first request with
 * action=edit and an id fills the controls from the stored row.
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
    /// <summary>
    /// Code-behind for the rule editor. ASP.NET binds each protected field to the markup control
    /// with the same id, so renaming a field means renaming that control in the markup too.
    /// </summary>
    public class GetTopic : System.Web.UI.Page
    {
        protected Button btNext1;
        protected Button btNext2;
        protected Button btNext3;
        protected Button btSave;
        protected Button btUp1;
        protected Button btUP2;
        protected Button btUp3;
        /// <summary>
        /// Cleanup options. The selected values are saved as one comma-joined string in
        /// ClearContent and reselected from that string in edit mode.
        /// </summary>
        protected CheckBoxList cbClear;
        protected CheckBox cbContentPage;
        protected CheckBox cbDownFile;
        protected CheckBox cbGetPage;
        protected CheckBox cbReplace;
        protected CheckBox cbRexge;
        /// <summary>
        /// Its checked state is stored as the text "True" or "False" in ContentPageUrlB and parsed
        /// back with Convert.ToBoolean when a rule is loaded.
        /// </summary>
        protected CheckBox cbzidong;
        protected DropDownList ddlEndcong;
        protected DropDownList ddlforum;
        protected HtmlGenericControl div_getpage;
        /// <summary>
        /// The four wizard panels. The handlers move between steps only by flipping their Visible
        /// flags.
        /// </summary>
        protected HtmlGenericControl div_no1;
        protected HtmlGenericControl div_no2;
        protected HtmlGenericControl div_no3;
        protected HtmlGenericControl div_no4;
        protected HtmlForm form1;
        protected Label lbContent;
        protected Label lbTitle;
        protected RegularExpressionValidator Rec1;
        protected RegularExpressionValidator Rec2;
        protected RequiredFieldValidator rf1;
        protected RequiredFieldValidator rf2;
        protected RequiredFieldValidator rf5;
        protected RegularExpressionValidator rvset1;
        protected RegularExpressionValidator rvset2;
        protected RegularExpressionValidator rvset3;
        protected RegularExpressionValidator rvset4;
        protected RegularExpressionValidator rvset5;
        protected TextBox txtClear;
        /// <summary>
        /// Holds the downloaded content page HTML, or an error message, that step 3 cuts the title
        /// and body from.
        /// </summary>
        protected TextBox txtContentHtml;
        protected TextBox txtContentOver;
        protected TextBox txtContentPage;
        protected TextBox txtContentPageOver;
        protected TextBox txtContentPageStart;
        protected TextBox txtContentPageStartA;
        protected TextBox txtContentPageStartB;
        protected TextBox txtContentPageUrlA;
        protected TextBox txtContentReplace;
        protected TextBox txtContentStart;
        /// <summary>
        /// Holds the id of the rule being edited. Save converts it with Convert.ToInt32, and
        /// AddGetFile inserts a new row when the result is 0 and otherwise updates that id.
        /// </summary>
        protected HtmlInputHidden txtID;
        protected TextBox txtLinkOver;
        protected TextBox txtLinkStart;
        /// <summary>
        /// Holds the downloaded list page HTML, or an error message, that step 2 parses.
        /// </summary>
        protected TextBox txtListHtml;
        protected TextBox txtListOver;
        protected TextBox txtListStart;
        protected TextBox txtlisturl;
        protected TextBox txtObajectName;
        protected TextBox txtOverNum;
        protected TextBox txtPageUrl;
        protected TextBox txtStartNum;
        protected TextBox txtTitleOver;
        protected TextBox txtTitleStart;
        protected TextBox txtUrl;
        
        /// <summary>
        /// Fills the forum dropdown with the name column as text and fid as value. It must run
        /// before any code sets ddlforum.SelectedValue, so that the stored forum id finds a
        /// matching item.
        /// </summary>
        protected void bindList()
        {
            ddlforum.DataTextField = "name";
            ddlforum.DataValueField = "fid";
            DataTable dt = Galrofen.Forum.Forums.GetForumListTable();
            ddlforum.DataSource = dt;
            ddlforum.DataBind();
        }
        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the first request. On a postback the controls already carry the posted
            // values, and binding the forum list again would throw away the user's choice.
            if (!Page.IsPostBack)
            {
                bindList();
                //进入修改页面，数据加载
                if (Request.QueryString["action"] != null && Request.QueryString["action"].ToString() == "edit" && Request.QueryString["id"] != null)
                {
                    HelpSql helpSql = new HelpSql();
                    // The second argument, false, skips the cache and always queries the database.
                    // Convert.ToInt32 throws on a non-numeric id and Rows[0] throws when no rule
                    // has that id; neither exception is caught here.
                    DataRow datarow = helpSql.BindGetFile(Convert.ToInt32(Request.QueryString["id"]), false, 1, "").Tables[0].Rows[0];

                    txtID.Value = datarow["id"].ToString();

                    txtObajectName.Text = datarow["Name"].ToString();
                    txtUrl.Text = datarow["SiteUrl"].ToString();
                    // Once the dropdown has items, setting SelectedValue to a value that is not
                    // among them throws, so a stored encoding missing from the list fails here.
                    ddlEndcong.SelectedValue = datarow["Enconding"].ToString();
                    cbDownFile.Checked = Convert.ToBoolean(datarow["DownFile"]);
                    cbGetPage.Checked = Convert.ToBoolean(datarow["GetPages"]);

                    txtlisturl.Text = datarow["ListUrl"].ToString();
                    // Save writes the list with a trailing comma, for example "1,3,". Split turns
                    // that into "1", "3" and "", and the empty last entry matters only if an item
                    // has an empty value.
                    string[] str = datarow["ClearContent"].ToString().Split(',');

                    for (int i = 0; i < str.Length; i++)
                    {
                        
                        string temp = str[i];
                        // Marks every checkbox whose value equals the current entry. Items never
                        // named in the list keep their default state.
                        foreach (ListItem li in cbClear.Items)
                        {
                            if (li.Value == temp)
                                li.Selected =true;
                        }
                    }

                    txtListStart.Text = datarow["ListStart"].ToString();
                    txtListOver.Text = datarow["ListOver"].ToString();
                    txtLinkStart.Text = datarow["LinkStart"].ToString();
                    txtLinkOver.Text = datarow["LinkOver"].ToString();
                    txtTitleStart.Text = datarow["TitleStart"].ToString();
                    txtTitleOver.Text = datarow["TitleOver"].ToString();
                    txtContentStart.Text = datarow["ContentStart"].ToString();
                    txtContentOver.Text = datarow["ContentOver"].ToString();
                    
                    txtClear.Text = datarow["RexgeContent"].ToString();
                    txtContentReplace.Text = datarow["ReplaceContent"].ToString();

                    txtPageUrl.Text = datarow["PagesUrl"].ToString();
                    txtStartNum.Text = datarow["IntStart"].ToString();
                    txtOverNum.Text = datarow["IntOver"].ToString();
                    cbReplace.Checked =Convert.ToBoolean(datarow["IsReplace"]);
                    cbRexge.Checked = Convert.ToBoolean(datarow["IsRexge"]);

                    
                    txtContentPage.Text = datarow["ContenPage"].ToString();
                    cbContentPage.Checked =Convert.ToBoolean(datarow["IsContenPage"]);
                    txtContentPageStart.Text = datarow["ContenPageStart"].ToString();

                    txtContentPageOver.Text = datarow["ContenPageOver"].ToString();
                    txtContentPageStartA.Text = datarow["ContentPageStartA"].ToString();
                    txtContentPageStartB.Text = datarow["ContentPageStartB"].ToString();
                    txtContentPageUrlA.Text =datarow["ContentPageUrlA"].ToString();
                    cbzidong.Checked =Convert.ToBoolean(datarow["ContentPageUrlB"]);


                    

                    // This works because bindList ran first. A forum id that is no longer in the
                    // list makes this setter throw.
                    ddlforum.SelectedValue = datarow["SaveForumID"].ToString();



                }
            }
        }

        protected void btNext1_Click(object sender, EventArgs e)
        {
            // IsValid reflects the page validators; when it is false the wizard stays on the
            // current panel.
            if (IsValid)
            {
                
                // The panel switches before the download, so step 2 is shown even when the fetch
                // fails, and the text box then holds the error text.
                div_no1.Visible = false;
                div_no2.Visible = true;
                GetFile file = new GetFile();
                try
                {
                    txtListHtml.Text = file.GetHtmlCode(txtlisturl.Text,ddlEndcong.SelectedValue);

                }
                catch (Exception err)
                {
                    txtListHtml.Text = "获取源码失败！出现如下错误：" + err.Message;

                }
            }
        }
        protected void btNext2_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                div_no2.Visible = false;
                div_no3.Visible = true;
                try
                {
                    GetFile file = new GetFile();
                    // Three stages feed each other. First the list region between txtListStart and
                    // txtListOver is cut out. Then a link between txtLinkStart and txtLinkOver is
                    // taken from that region, with the site URL passed along. Finally that link's
                    // HTML is downloaded in the chosen encoding.
                    string html = file.KillHtmlCode(txtListHtml.Text, txtListStart.Text, txtListOver.Text);
                    string url = file.GetUrl(html, txtLinkStart.Text, txtLinkOver.Text, txtUrl.Text);
                    txtContentHtml.Text = file.GetHtmlCode(url,ddlEndcong.SelectedValue);





                }
                catch (Exception eer)
                {
                    // A failure in any of the three stages lands here and leaves step 3 with this
                    // message instead of page HTML.
                    txtContentHtml.Text = "获取内容页代码失败，引发错误的原因如下：" + eer.Message; ;


                }
                
            }
        }

        //预览规则
        protected void btNext3_Click(object sender, EventArgs e)
        {
            // Cuts the title and the body out of txtContentHtml, each with its own start and end
            // marker, and shows both on step 4.
            if (IsValid)
            {
                div_no3.Visible = false;
                div_no4.Visible = true;
                
                try 
                {
                    GetFile file =new GetFile();
                    // HtmlEncode makes the labels show the extracted markup as text instead of
                    // rendering it into this page.
                    lbTitle.Text = HttpUtility.HtmlEncode(file.KillHtmlCode(txtContentHtml.Text, txtTitleStart.Text, txtTitleOver.Text));
                    lbContent.Text = HttpUtility.HtmlEncode(file.KillHtmlCode(txtContentHtml.Text, txtContentStart.Text, txtContentOver.Text));
                }
                catch (Exception err)
                {
                    // An error goes to the title label only; lbContent keeps whatever it held
                    // before.
                    lbTitle.Text = err.Message;
                
                }
                
                

                
            }

        }

        protected void btSave_Click(object sender, EventArgs e)
        {
            // Builds a Model from every control. The numeric fields go through Convert.ToInt32
            // outside any try block, so non-numeric text in them throws out of the handler.
            if (IsValid)
            { 
                Model model=new Model();
                model.ID =Convert.ToInt32( txtID.Value);
                model.Name =txtObajectName.Text;
                model.SiteUrl =txtUrl.Text;
                model.ListUrl =txtlisturl.Text;
                model.Enconding =ddlEndcong.SelectedValue;
                model.DownFile =cbDownFile.Checked;
                model.GetPages =cbGetPage.Checked;
                model.PagesUrl =txtPageUrl.Text;
                model.IntStart =Convert.ToInt32(txtStartNum.Text);
                model.IntOver =Convert.ToInt32( txtOverNum.Text);
                string tempStrClear = "";

                // Joins the selected cleanup values with a trailing comma. For example, selecting
                // the items valued 1 and 3 gives "1,3,", which Page_Load splits back.
                foreach (ListItem li in cbClear.Items)
                {
                    if (li.Selected)
                    {
                        tempStrClear += li.Value + ",";

                    }
                }
                
                model.ClearContent = tempStrClear;
                model.ListStart =txtListStart.Text;
                model.ListOver =txtListOver.Text;
                model.LinkStart =txtLinkStart.Text;
                model.LinkOver =txtLinkOver.Text;
                model.TitleStart =txtTitleStart.Text;
                model.TitleOver=txtTitleOver.Text;
                model.ContentStart =txtContentStart.Text;
                model.ContentOver =txtContentOver.Text;
                model.IsReplace =cbReplace.Checked;
                model.IsRexge=cbRexge.Checked;
                model.ReplaceContent=txtContentReplace.Text;
                model.RexgeContent =txtClear.Text;
                model.IsContenPage=Convert.ToBoolean(cbContentPage.Checked);
                model.ContenPageStart =Convert.ToInt32(txtContentPageStart.Text);
                model.ContenPageOver =Convert.ToInt32( txtContentPageOver.Text);
                model.ContentPageStartA =txtContentPageStartA.Text;
                model.ContentPageStartB=txtContentPageStartB.Text;
                model.ContentPageUrlA=txtContentPageUrlA.Text;

               model.ContentPageUrlB =cbzidong.Checked.ToString();
                model.ContenPage =txtContentPage.Text;
                // Both the forum id and its display name are saved. FindByValue returns null when
                // the value is missing, and reading .Text would then throw.
                model.SaveForumID=Convert.ToInt32(ddlforum.SelectedValue);

                model.SaveForumName = ddlforum.Items.FindByValue( ddlforum.SelectedValue).Text;
                
                
                HelpSql helpSql = new HelpSql();
                // Only the database write is guarded. On failure the message is shown and Save
                // stays visible for another try.
                try
                {
                    helpSql.AddGetFile(model);

                }
                catch (Exception err)
                {
                    lbContent.Text = err.Message;
                    return;
                }

                lbTitle.Text = "恭喜你！项目添加完成！";
                lbContent.Text = "5秒内将自动跳转到管理页面！请稍后……！<br/>如不跳转请点击转向<a href=\"GetFile.aspx\">管理页面</a>";
                // txtID is not updated after an insert and still holds 0, so hiding Save and the
                // last Back button stops this panel from inserting the same rule a second time.
                btSave.Visible = false;
                btUp3.Visible = false;
                

            }
        }

        //返回前一步
        protected void btUp1_Click(object sender, EventArgs e)
        {
            // The Back buttons only swap panel visibility; nothing is fetched again and the text
            // boxes keep their contents.
            div_no2.Visible = false;
            div_no1.Visible = true;
        }

        protected void btUP2_Click(object sender, EventArgs e)
        {
            // Returns from step 3 to step 2 without touching the fetched HTML.
            div_no3.Visible = false;
            div_no2.Visible = true;
                
        }

        protected void btUp3_Click(object sender, EventArgs e)
        {
            // Returns from the preview panel to step 3; the preview labels keep their text until
            // the next preview.
            div_no4.Visible = false;
            div_no3.Visible = true;
        }
    }
}
