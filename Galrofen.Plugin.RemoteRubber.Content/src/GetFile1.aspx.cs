/*
 * Admin page that lists collection projects ten per page, fills a project drop-down from the same
 * query, and starts or stops a single shared ContentRubberService. The service instance lives in
 * Application state under "ContentRubberService", so it outlives the request that created it, and
 * every later request sees the same instance. Its Runing flag decides which of the start and stop
 * buttons is enabled. Model is a plain holder of settings for one collection project, with each
 * property backed by its own field and no checks.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    public class GetFile1 : Page
    {
        protected Button btGetFile;
        protected DropDownList ddlObject;
        protected DropDownList ddlTimes;
        protected HtmlForm form1;
        protected HtmlGenericControl pagess;
        protected Repeater Repeater1;
        protected Button btStartService;
        protected Button btStopService;

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no page parameter the list shows page 1, and a non-numeric value makes
            // Convert.ToInt32 throw.
            int page = 1;
            if (Request.QueryString["page"] != null)
            {
                page = Convert.ToInt32(Request.QueryString["page"]);
            }
            // The list is bound on every request, postbacks included, while InitData runs only on
            // first load. That way the button states set by the click handlers on a postback are
            // not overwritten here.
            BindR(page);
            if (!Page.IsPostBack)
            {
                InitData();
            }
        }
        protected void BindR(int pg)
        {
            HelpSql help;
            help = new HelpSql();
            System.Web.UI.WebControls.PagedDataSource pds = new PagedDataSource();
            pds.DataSource = help.BindGetFile(0, false, 0, 0, "").Tables[0].DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = 10;
            // PagedDataSource takes a zero-based index, so page 3 with PageSize 10 shows rows 21
            // to 30. pds.PageCount (5 for 45 rows) feeds the pager, which also gets 8 and links to
            // GetFile.aspx.
            pds.CurrentPageIndex = pg - 1;
            pagess.InnerHtml = help.BindPages(pg, 8, pds.PageCount, "GetFile.aspx");
            Repeater1.DataSource = pds;
            Repeater1.DataBind();
            ddlObject.DataTextField = "Name";
            ddlObject.DataValueField = "id";
            // The same query runs a second time here. Each drop-down item shows the row's Name and
            // carries its id as the value.
            ddlObject.DataSource = help.BindGetFile(0, false, 0, 0, "").Tables[0];
            ddlObject.DataBind();
        }
        protected void btGetFile_Click(object sender, EventArgs e)
        {
            // Server.Transfer executes StartGet.aspx on the server within this request, with
            // Action=GetFile in its query string, so the browser's address stays on this page.
            Server.Transfer("StartGet.aspx?Action=GetFile");
        }
        protected void btStartService_Click(object sender, EventArgs e)
        {
            // There is only one service per application: if one is already stored, the click does
            // nothing and leaves the buttons as they are.
            if (Application["ContentRubberService"] == null)
            {
                // ToString on the ObsaliaRubberTime entry yields its connection string text, which
                // the service later parses as a time of day.
                string time = System.Configuration.ConfigurationManager.ConnectionStrings["ObsaliaRubberTime"].ToString();
            // The HttpContext.Current of this click is captured and passed to every later timed
            // pass.
            ContentRubberService con = new ContentRubberService(time, HttpContext.Current);
                con.Start();

                btStartService.Enabled = !con.Runing;
                btStopService.Enabled = con.Runing;

                // Storing the instance after Start keeps it reachable for the stop button and for
                // InitData on later requests.
                Application.Add("ContentRubberService", con);

            }
        }
        protected void btStopService_Click(object sender, EventArgs e)
        {
            if (Application["ContentRubberService"] != null)
            {
                ContentRubberService con = Application["ContentRubberService"] as ContentRubberService;
                // Stop clears Runing, so the buttons below flip to start enabled and stop
                // disabled.
                con.Stop();

                btStartService.Enabled = !con.Runing;
                btStopService.Enabled = con.Runing;

                // Removing the entry lets the next start click create a fresh service.
                Application.Remove("ContentRubberService");
                con = null;
            }
        }
        private void InitData()
        {
            // With no stored service, the start button keeps its default enabled state and only
            // the stop button is disabled.
            if (Application["ContentRubberService"] != null)
            {
                ContentRubberService con = Application["ContentRubberService"] as ContentRubberService;
                btStartService.Enabled = !con.Runing;
                btStopService.Enabled = con.Runing;
            }
            else
            {
                btStopService.Enabled = false;
            }
        }
    }
    /// <summary>
    /// A new Model has null strings, zero ints and false flags until each property is set.
    /// </summary>
    public class Model
    {
        private string clearContent;

        public string ClearContent
        {
            get { return clearContent; }
            set { clearContent = value; }
        }
        private string contenPage;

        public string ContenPage
        {
            get { return contenPage; }
            set { contenPage = value; }
        }
        private int contenPageOver;

        public int ContenPageOver
        {
            get { return contenPageOver; }
            set { contenPageOver = value; }
        }
        private int contenPageStart;

        public int ContenPageStart
        {
            get { return contenPageStart; }
            set { contenPageStart = value; }
        }
        private string contentOver;

        public string ContentOver
        {
            get { return contentOver; }
            set { contentOver = value; }
        }
        private string contentPageStartA;

        public string ContentPageStartA
        {
            get { return contentPageStartA; }
            set { contentPageStartA = value; }
        }
        private string contentPageStartB;

        public string ContentPageStartB
        {
            get { return contentPageStartB; }
            set { contentPageStartB = value; }
        }
        private string contentPageUrlA;

        public string ContentPageUrlA
        {
            get { return contentPageUrlA; }
            set { contentPageUrlA = value; }
        }
        private string contentPageUrlB;

        public string ContentPageUrlB
        {
            get { return contentPageUrlB; }
            set { contentPageUrlB = value; }
        }
        private string contentStart;

        public string ContentStart
        {
            get { return contentStart; }
            set { contentStart = value; }
        }
        private bool downFile;

        public bool DownFile
        {
            get { return downFile; }
            set { downFile = value; }
        }
        private string enconding;

        public string Enconding
        {
            get { return enconding; }
            set { enconding = value; }
        }
        private bool getPages;

        public bool GetPages
        {
            get { return getPages; }
            set { getPages = value; }
        }
        private int getType;

        /// <summary>
        /// A property named GetType hides object.GetType on Model, so model.GetType reads this int.
        /// The runtime type is still reachable through a cast to object.
        /// </summary>
        public int GetType
        {
            get { return getType; }
            set { getType = value; }
        }
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private int intOver;

        public int IntOver
        {
            get { return intOver; }
            set { intOver = value; }
        }
        private int intStart;

        public int IntStart
        {
            get { return intStart; }
            set { intStart = value; }
        }
        private bool isContenPage;

        public bool IsContenPage
        {
            get { return isContenPage; }
            set { isContenPage = value; }
        }
        private bool isReplace;

        public bool IsReplace
        {
            get { return isReplace; }
            set { isReplace = value; }
        }
        private bool isRexge;

        public bool IsRexge
        {
            get { return isRexge; }
            set { isRexge = value; }
        }
        private string linkOver;

        public string LinkOver
        {
            get { return linkOver; }
            set { linkOver = value; }
        }
        private string linkStart;

        public string LinkStart
        {
            get { return linkStart; }
            set { linkStart = value; }
        }
        private string listOver;

        public string ListOver
        {
            get { return listOver; }
            set { listOver = value; }
        }
        private string listStart;

        public string ListStart
        {
            get { return listStart; }
            set { listStart = value; }
        }
        private string listUrl;

        public string ListUrl
        {
            get { return listUrl; }
            set { listUrl = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string pagesUrl;

        public string PagesUrl
        {
            get { return pagesUrl; }
            set { pagesUrl = value; }
        }
        private string replaceContent;

        public string ReplaceContent
        {
            get { return replaceContent; }
            set { replaceContent = value; }
        }
        private string rexgeContent;

        public string RexgeContent
        {
            get { return rexgeContent; }
            set { rexgeContent = value; }
        }
        private int saveForumID;

        public int SaveForumID
        {
            get { return saveForumID; }
            set { saveForumID = value; }
        }
        private string saveForumName;

        public string SaveForumName
        {
            get { return saveForumName; }
            set { saveForumName = value; }
        }
        private string siteUrl;

        public string SiteUrl
        {
            get { return siteUrl; }
            set { siteUrl = value; }
        }
        private string titleOver;

        public string TitleOver
        {
            get { return titleOver; }
            set { titleOver = value; }
        }
        private string titleStart;

        public string TitleStart
        {
            get { return titleStart; }
            set { titleStart = value; }
        }

        /// <summary>
        /// 是否倒序采集
        /// </summary>
        private bool isReverse;

        /// <summary>
        /// This defaults to false, so a Model whose IsReverse is never set has reverse collection
        /// off.
        /// </summary>
        public bool IsReverse
        {
            get { return isReverse; }
            set { isReverse = value; }
        }
        /// <summary>
        /// 遇到重复时是否退出采集
        /// </summary>
        private bool isReturnWhenRepeate;

        /// <summary>
        /// This is also false by default, so repeats do not end collection unless it is set.
        /// </summary>
        public bool IsReturnWhenRepeate
        {
            get { return isReturnWhenRepeate; }
            set { isReturnWhenRepeate = value; }
        }
    }
}
