namespace Galrofen.Plugin.RemoteRubber.Content {
    
    
    public partial class GetTopic {
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// div_no1 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no1;
        
        /// <summary>
        /// txtID 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtID;
        
        /// <summary>
        /// txtObajectName 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtObajectName;
        
        /// <summary>
        /// rf1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rf1;
        
        /// <summary>
        /// txtUrl 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtUrl;
        
        /// <summary>
        /// rf2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rf2;
        
        /// <summary>
        /// Rec1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator Rec1;
        
        /// <summary>
        /// txtlisturl 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtlisturl;
        
        /// <summary>
        /// rf5 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rf5;
        
        /// <summary>
        /// Rec2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator Rec2;
        
        /// <summary>
        /// ddlEndcong 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlEndcong;
        
        /// <summary>
        /// ddlforum 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlforum;
        
        /// <summary>
        /// ddlgettype 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlgettype;
        
        /// <summary>
        /// cbDownFile 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbDownFile;
        
        /// <summary>
        /// cbGetPage 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbGetPage;
        
        /// <summary>
        /// cbReverse 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbReverse;
        
        /// <summary>
        /// cbReturnByRepeate 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbReturnByRepeate;
        
        /// <summary>
        /// cbClear 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBoxList cbClear;
        
        /// <summary>
        /// btNext1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btNext1;
        
        /// <summary>
        /// div_no2 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no2;
        
        /// <summary>
        /// txtListStart 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtListStart;
        
        /// <summary>
        /// rvset1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rvset1;
        
        /// <summary>
        /// txtListOver 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtListOver;
        
        /// <summary>
        /// rvset2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rvset2;
        
        /// <summary>
        /// txtLinkStart 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLinkStart;
        
        /// <summary>
        /// rvset3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rvset3;
        
        /// <summary>
        /// txtLinkOver 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLinkOver;
        
        /// <summary>
        /// rvset4 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rvset4;
        
        /// <summary>
        /// txtTitleStart 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtTitleStart;
        
        /// <summary>
        /// txtTitleOver 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtTitleOver;
        
        /// <summary>
        /// txtContentStart 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentStart;
        
        /// <summary>
        /// txtContentOver 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentOver;
        
        /// <summary>
        /// rvset5 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator rvset5;
        
        /// <summary>
        /// txtClear 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtClear;
        
        /// <summary>
        /// txtContentReplace 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentReplace;
        
        /// <summary>
        /// txtPageUrl 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtPageUrl;
        
        /// <summary>
        /// txtStartNum 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtStartNum;
        
        /// <summary>
        /// txtOverNum 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtOverNum;
        
        /// <summary>
        /// cbContentPage 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbContentPage;
        
        /// <summary>
        /// txtContentPage 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPage;
        
        /// <summary>
        /// txtContentPageStart 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPageStart;
        
        /// <summary>
        /// txtContentPageOver 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPageOver;
        
        /// <summary>
        /// txtContentPageStartA 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPageStartA;
        
        /// <summary>
        /// txtContentPageStartB 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPageStartB;
        
        /// <summary>
        /// txtContentPageUrlA 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentPageUrlA;
        
        /// <summary>
        /// cbzidong 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbzidong;
        
        /// <summary>
        /// cbReplace 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbReplace;
        
        /// <summary>
        /// cbRexge 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox cbRexge;
        
        /// <summary>
        /// btUp1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btUp1;
        
        /// <summary>
        /// CheckBox1 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        
        /// <summary>
        /// div_no3 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no3;
        
        /// <summary>
        /// txtListHtml 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtListHtml;
        
        /// <summary>
        /// btNext2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btNext2;
        
        /// <summary>
        /// btUP2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btUP2;
        
        /// <summary>
        /// CheckBox2 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox CheckBox2;
        
        /// <summary>
        /// div_getpage 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_getpage;
        
        /// <summary>
        /// txtContentHtml 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtContentHtml;
        
        /// <summary>
        /// div_no4 控件。
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_no4;
        
        /// <summary>
        /// btNext3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btNext3;
        
        /// <summary>
        /// btUp3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btUp3;
        
        /// <summary>
        /// CheckBox3 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.CheckBox CheckBox3;
        
        /// <summary>
        /// lbTitle 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbTitle;
        
        /// <summary>
        /// lbContent 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lbContent;
        
        /// <summary>
        /// btSave 控件。
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btSave;
    }
}
