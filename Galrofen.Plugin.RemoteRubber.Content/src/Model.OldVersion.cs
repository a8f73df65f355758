/*
 * Holds a flat set of settings as a mutable data object. Each of its 33 values sits in a private
 * field behind a public property whose setter stores the value unchanged and whose getter returns
 * it, with no validation, conversion or cross-checking. Other code fills an instance through the
 * setters and reads it back, so any rule about which values belong together lives outside this
 * class. Until set, string properties read null, int properties 0 and bool properties false.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Model 的摘要说明
/// </summary>
namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// Declares no base type and does not override equality, so two instances holding identical
    /// values still compare unequal with == and Equals.
    /// </summary>
    public class Model
    {
        /// <summary>
        /// Leaves every field at its default, so a new instance carries no usable settings until
        /// the caller assigns them; there is no constructor that takes values.
        /// </summary>
        public Model()
        { }
        #region Model
        	  /// <summary>
        	  /// Backing fields, one per property below; only its matching property touches each
        	  /// field.
        	  /// </summary>
        	  private string _ClearContent;
        private string _ContenPage;
        /// <summary>
        /// Start/Over pairs exist as strings (ContentStart/ContentOver, ListStart/ListOver,
        /// LinkStart/LinkOver, TitleStart/TitleOver) and as ints (IntStart/IntOver,
        /// ContenPageStart/ContenPageOver); nothing checks that a Start value is smaller than, or
        /// differs from, its Over value.
        /// </summary>
        private int _ContenPageOver;
        private int _ContenPageStart;
        private string _ContentOver;
        private string _ContentPageStartA;
        private string _ContentPageStartB;
        private string _ContentPageUrlA;
        private string _ContentPageUrlB;
        private string _ContentStart;
        private bool _DownFile;
        /// <summary>
        /// Enconding is kept as plain text, and nothing here checks its content.
        /// </summary>
        private string _Enconding;
        private bool _GetPages;
        /// <summary>
        /// ID has no uniqueness or range check; a fresh instance reports 0.
        /// </summary>
        private int _ID;
        private int _IntOver;
        private int _IntStart;
        private bool _IsContenPage;
        private bool _IsReplace;
        /// <summary>
        /// Flags such as IsRexge and IsReplace are stored independently of RexgeContent and
        /// ReplaceContent, so setting a flag true neither requires nor fills its companion string.
        /// </summary>
        private bool _IsRexge;
        private string _LinkOver;
        private string _LinkStart;
        private string _ListOver;
        private string _ListStart;
        private string _ListUrl;
        private string _Name;
        private string _PagesUrl;
        private string _ReplaceContent;
        private string _RexgeContent;
        /// <summary>
        /// SaveForumID and SaveForumName are separate fields; setting one does not update the
        /// other, so they can disagree.
        /// </summary>
        private int _SaveForumID;
        private string _SaveForumName;
        private string _SiteUrl;
        private string _TitleOver;
        private string _TitleStart;
        /// <summary>
        /// Each setter writes its field exactly as given, null included, so trimming or defaulting
        /// must happen in calling code.
        /// </summary>
        public string ClearContent
        {
            set { _ClearContent = value; }
            get { return _ClearContent; }
        }
        public string ContenPage
        {
            set { _ContenPage = value; }
            get { return _ContenPage; }
        }
        public int ContenPageOver
        {
            set { _ContenPageOver = value; }
            get { return _ContenPageOver; }
        }
        public int ContenPageStart
        {
            set { _ContenPageStart = value; }
            get { return _ContenPageStart; }
        }
        public string ContentOver
        {
            set { _ContentOver = value; }
            get { return _ContentOver; }
        }
        public string ContentPageStartA
        {
            set { _ContentPageStartA = value; }
            get { return _ContentPageStartA; }
        }
        public string ContentPageStartB
        {
            set { _ContentPageStartB = value; }
            get { return _ContentPageStartB; }
        }
        public string ContentPageUrlA
        {
            set { _ContentPageUrlA = value; }
            get { return _ContentPageUrlA; }
        }
        public string ContentPageUrlB
        {
            set { _ContentPageUrlB = value; }
            get { return _ContentPageUrlB; }
        }
        public string ContentStart
        {
            set { _ContentStart = value; }
            get { return _ContentStart; }
        }
        public bool DownFile
        {
            set { _DownFile = value; }
            get { return _DownFile; }
        }
        public string Enconding
        {
            set { _Enconding = value; }
            get { return _Enconding; }
        }
        public bool GetPages
        {
            set { _GetPages = value; }
            get { return _GetPages; }
        }
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public int IntOver
        {
            set { _IntOver = value; }
            get { return _IntOver; }
        }
        public int IntStart
        {
            set { _IntStart = value; }
            get { return _IntStart; }
        }
        public bool IsContenPage
        {
            set { _IsContenPage = value; }
            get { return _IsContenPage; }
        }
        public bool IsReplace
        {
            set { _IsReplace = value; }
            get { return _IsReplace; }
        }
        public bool IsRexge
        {
            set { _IsRexge = value; }
            get { return _IsRexge; }
        }
        public string LinkOver
        {
            set { _LinkOver = value; }
            get { return _LinkOver; }
        }
        public string LinkStart
        {
            set { _LinkStart = value; }
            get { return _LinkStart; }
        }
        public string ListOver
        {
            set { _ListOver = value; }
            get { return _ListOver; }
        }
        public string ListStart
        {
            set { _ListStart = value; }
            get { return _ListStart; }
        }
        public string ListUrl
        {
            set { _ListUrl = value; }
            get { return _ListUrl; }
        }
        public string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public string PagesUrl
        {
            set { _PagesUrl = value; }
            get { return _PagesUrl; }
        }
        public string ReplaceContent
        {
            set { _ReplaceContent = value; }
            get { return _ReplaceContent; }
        }
        public string RexgeContent
        {
            set { _RexgeContent = value; }
            get { return _RexgeContent; }
        }
        public int SaveForumID
        {
            set { _SaveForumID = value; }
            get { return _SaveForumID; }
        }
        public string SaveForumName
        {
            set { _SaveForumName = value; }
            get { return _SaveForumName; }
        }
        public string SiteUrl
        {
            set { _SiteUrl = value; }
            get { return _SiteUrl; }
        }
        public string TitleOver
        {
            set { _TitleOver = value; }
            get { return _TitleOver; }
        }
        /// <summary>
        /// To add a setting, add a backing field above and a matching property here, inside the
        /// Model region.
        /// </summary>
        public string TitleStart
        {
            set { _TitleStart = value; }
            get { return _TitleStart; }
        }
        #endregion Model

    }
}
