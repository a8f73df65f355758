/*
 * Runs an admin-only web collection tool and turns its results into forum topics. Page_Load checks
 * the admin IP list, the online user's admin group and the dntadmin cookie, and renews that
 * cookie. When HelpSql accepts the host name, it then dispatches on the Action query value. A
 * collection run goes from StartGetFile to GetFileing(int), then to the private GetFileing that
 * loads and saves a DataSet, then to GetContent for each list page's links and GetContentYes for
 * each article page; the getint and getbad fields count added rows and failures across the whole
 * run. ContentSet posts or deletes stored rows, and most actions answer with script calls to
 * functions of the parent window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.IO;
using Galrofen.Entity;
using Galrofen.Config;
using Galrofen.Forum;
using Galrofen.Common;


namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// 启动采集页面
    /// </summary>
    public class StartGet : Page
    {
        protected internal GeneralConfigInfo config; //论坛设置
        /// <summary>
        /// Forum that ContentSet posts into; it is reloaded per row when no board was chosen, and
        /// its Parentidlist and Postcredits drive the counter and credit updates.
        /// </summary>
        public ForumInfo forum;
        /// <summary>
        /// Online-user id taken from OnlineUsers.UpdateInfo in Page_Load.
        /// </summary>
        public int olid;
        /// <summary>
        /// StartGetFile resets it together with getint, and each caught fetch, parse or row error
        /// increments it.
        /// </summary>
        private int getbad;//失败次数
        /// <summary>
        /// Rows added during the current run; GetContent compares it before and after storing a
        /// first page to learn whether that page was accepted.
        /// </summary>
        private int getint;
        #region 采集内容至论坛
        /// <summary>
        /// 采集内容至论坛
        /// </summary>
        protected void ContentSet()
        {
            // Nothing happens unless checkbox ids were posted; without ddlSave the parent is only
            // signalled.
            if (Request.Form["cbid"] != null)
            {
                if (Request.Form["ddlSave"] == null)
                {
                    Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                }
                else
                {
                    HelpSql gfd = new HelpSql();
                    // The request's Host header is the value IsRegUrl checks.
                    string reg = Request.ServerVariables["Http_Host"].ToString();//读取网站域名
                    // When the host check fails, nothing is written back at all.
                    if (gfd.IsRegUrl(reg))
                    {
                        string set;
                        if ((set = Request.Form["ddlSave"].ToString()) != null)
                            if (set == "1")
                            {
                                // A board id of 0 means each row is posted to its own SaveForumID
                                // instead.
                                int fid = Convert.ToInt32(Request.Form["ddlforum"]);
                                forum = Galrofen.Forum.Forums.GetForumInfo(fid);
                                string username = Request.Form["txtusername"].ToString();//发帖用户名
                                int userid = Convert.ToInt32(Request.Form["txtuserid"]);//发帖用户id
                                int topicid = 0;//论坛中主题的id
                                string saveTime = DateTime.Now.ToString();//发帖时间
                                // One DataSet is read up front, and every selected id and its
                                // child rows are looked up in it.
                                DataSet ds = gfd.BindContent(0, false, 10, "SelectContent");
                                //当指定ID的采集内容存在时添加到论坛
                                foreach (string idc in JoinIds(Request.Form["cbid"].ToString()).Split(','))
                                {
                                    //--发帖内容--
                                    int fid2 = fid;
                                    // idc is a checked integer, so it can go straight into the
                                    // Select filter; an id with no matching row throws
                                    // IndexOutOfRangeException.
                                    DataRow dr = ds.Tables[0].Select("id=" + idc)[0];

                                    if (fid2 == 0)
                                    {
                                        fid2 = Convert.ToInt32(dr["SaveForumID"]);
                                        // forum is reloaded so that the counter and credit updates
                                        // use the row's own board.
                                        forum = Galrofen.Forum.Forums.GetForumInfo(fid2);
                                    }
                                    //写入标题                                
                                    TopicInfo topicinfo = new TopicInfo();
                                    topicinfo.Fid = fid2;
                                    topicinfo.Iconid = 0;
                                    topicinfo.Title = dr["Title"].ToString();
                                    topicinfo.Typeid = 0;
                                    topicinfo.Readperm = 0;
                                    topicinfo.Price = 0;
                                    topicinfo.Poster = username;
                                    topicinfo.Posterid = userid;
                                    topicinfo.Postdatetime = saveTime;
                                    topicinfo.Lastpost = saveTime;
                                    topicinfo.Lastposter = username;
                                    topicinfo.Views = 0;
                                    topicinfo.Replies = 0;
                                    topicinfo.Displayorder = 0;
                                    topicinfo.Highlight = "";
                                    topicinfo.Digest = 0;
                                    topicinfo.Rate = 0;
                                    topicinfo.Hide = 0;
                                    topicinfo.Poll = 0;
                                    topicinfo.Attachment = 0;
                                    topicinfo.Moderated = 0;
                                    topicinfo.Closed = 0;
                                    topicinfo.Magic = 0;
                                    // CreateTopic returns the new topic id, which the opening post
                                    // and any replies use as Tid.
                                    topicid = Topics.CreateTopic(topicinfo);
                                    //写入内容
                                    PostInfo postinfo = new PostInfo();
                                    postinfo.Fid = fid2;
                                    postinfo.Tid = topicid;
                                    postinfo.Parentid = 0;
                                    postinfo.Layer = 0;
                                    postinfo.Poster = username;
                                    postinfo.Posterid = userid;
                                    postinfo.Title = dr["Title"].ToString();
                                    postinfo.Postdatetime = saveTime;
                                    postinfo.Message = dr["Content"].ToString();
                                    postinfo.Ip = DNTRequest.GetIP();
                                    postinfo.Lastedit = "";
                                    postinfo.Invisible = 0;
                                    postinfo.Usesig = 1;
                                    postinfo.Htmlon = 1;
                                    postinfo.Smileyoff = 0;
                                    postinfo.Bbcodeoff = 0;
                                    postinfo.Parseurloff = 0;
                                    postinfo.Attachment = 0;
                                    postinfo.Rate = 0;
                                    postinfo.Ratetimes = 0;
                                    // The opening post's id becomes the Parentid of every reply
                                    // added below.
                                    int postinfoid = Posts.CreatePost(postinfo);//添加新帖

                                    Topics.AddParentForumTopics(forum.Parentidlist.Trim(), 1, 1);//更新版块主题数(主题数)

                                    //算发帖者积分与添加积分记录
                                    float[] maxbonus = null;
                                    // Postcredits is a comma list whose first item must be True;
                                    // up to eight numbers after it fill maxbonus. "True,2,0,1"
                                    // sets postC to 1, then maxbonus[0]=2, [1]=0 and [2]=1, and
                                    // the rest stay 0. Any other first item leaves maxbonus null,
                                    // and the default credit rule applies. An empty Postcredits
                                    // also leaves it null.
                                    if (!forum.Postcredits.Equals(""))
                                    {
                                        //计算出发帖获得的积分
                                        int postC = 0;
                                        float result = 0;
                                        maxbonus = new float[8];
                                        foreach (string results in Utils.SplitString(forum.Postcredits, ","))
                                        {
                                            if (postC == 0)
                                            {
                                                if (!results.Equals("True"))
                                                {
                                                    maxbonus = null;
                                                    break;
                                                }
                                                else postC++;
                                            }
                                            else
                                            {
                                                result = Utils.StrToFloat(results, 0);
                                                maxbonus[postC - 1] = result;
                                                postC++;
                                                // Stops once index 7 is filled, so any further
                                                // values are ignored.
                                                if (postC > 8) break;
                                            }
                                        }
                                    }
                                    if (maxbonus != null)
                                        UserCredits.UpdateUserCreditsByPostTopic(userid, maxbonus);//按发帖规则更新用户积分
                                    else
                                        UserCredits.UpdateUserCreditsByPostTopic(userid);

                                    // OrderID 999 marks the first page of a multi-page article;
                                    // every row whose ParentID equals its id is added as a reply
                                    // in the same topic.
                                    if (dr["OrderID"].ToString() == "999")
                                    {
                                        foreach (DataRow dr2 in ds.Tables[0].Select("ParentID=" + dr["id"].ToString()))
                                        {
                                            // The opening post is read back for its Layer, so each
                                            // reply sits one layer below it.
                                            PostInfo posinf = Posts.GetPostInfo(topicid, postinfoid);
                                            PostInfo postinfo2 = new PostInfo();
                                            postinfo2.Fid = fid2;
                                            postinfo2.Tid = topicid;
                                            postinfo2.Parentid = postinfoid;
                                            postinfo2.Layer = posinf.Layer + 1;
                                            postinfo2.Poster = username;
                                            postinfo2.Posterid = userid;
                                            postinfo2.Title = dr2["Title"].ToString();
                                            postinfo2.Postdatetime = saveTime;
                                            postinfo2.Message = dr2["Content"].ToString();
                                            postinfo2.Ip = DNTRequest.GetIP();
                                            postinfo2.Lastedit = "";
                                            postinfo2.Invisible = 0;
                                            postinfo2.Usesig = 1;
                                            postinfo2.Htmlon = 1;
                                            postinfo2.Smileyoff = 0;
                                            postinfo2.Bbcodeoff = 0;
                                            postinfo2.Parseurloff = 0;
                                            postinfo2.Attachment = 0;
                                            postinfo2.Rate = 0;
                                            postinfo2.Ratetimes = 0;
                                            int postinfoid2 = Posts.CreatePost(postinfo2);//添加新帖
                                            // The reply count, the parent board counters and the
                                            // poster's reply credits are updated once per reply.
                                            Topics.UpdateTopicReplies(topicid);//更新主题回复数

                                            Topics.AddParentForumTopics(forum.Parentidlist.Trim(), 0, 1);
                                            if (maxbonus != null)
                                                UserCredits.UpdateUserCreditsByPosts(userid, maxbonus);//按发帖规则更新用户积分
                                            else
                                                UserCredits.UpdateUserCreditsByPosts(userid);
                                        }
                                    }
                                }
                                //---刷新主题主页缓存---
                                ForumUtils.DeleteTopicCacheFile(topicid);
                                // Rows are updated by the same checked id list, and then the
                                // "SelectContent" key, the one BindContent is given above, is
                                // passed to DeletCache.
                                gfd.UpdateContent(JoinIds(Request.Form["cbid"].ToString()));
                                gfd.DeletCache("SelectContent");
                                Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                            }
                            else if (set == "2")
                            {
                                // Child rows of each selected id are deleted first, found in a
                                // DataSet read before any deletion, and then the selected rows
                                // themselves.
                                string[] ids = JoinIds(Request.Form["cbid"].ToString()).Split(',');
                                DataSet ds = gfd.BindContent(0, true, 10, "SelectContent");
                                foreach (string idc in ids)
                                {
                                    foreach (DataRow dr in ds.Tables[0].Select("ParentID=" + idc))
                                    {
                                        gfd.DeleteContent(dr["id"].ToString());
                                    }
                                }
                                gfd.DeleteContent(JoinIds(Request.Form["cbid"].ToString()));
                                gfd.DeletCache("SelectContent");
                                Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                            }
                            else if (set == "3")
                            {
                                // These two branches call the integer overload of DeleteContent
                                // with 7 and 30 rather than an id list.
                                gfd.DeleteContent(7);
                                gfd.DeletCache("SelectContent");
                                Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                            }
                            else if (set == "4")
                            {
                                gfd.DeleteContent(30);
                                gfd.DeletCache("SelectContent");
                                Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                            }
                            else if (set == "0")
                            {
                                // Choice 0 makes no change and only signals the parent.
                                Response.Write("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                            }
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// 将逗号分隔的编号转换为整数列表
        /// </summary>
        private static string JoinIds(string value)
        {
            // Each part passes through Convert.ToInt32, so "3, 7" becomes "3,7". A non-numeric
            // part or an empty value throws FormatException before the ids reach a filter or a
            // HelpSql update or delete.
            string[] parts = value.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = Convert.ToInt32(parts[i]).ToString();
            }
            return string.Join(",", parts);
        }
        #region 删除采集源
        /// <summary>
        /// 删除采集源
        /// </summary>
        protected void DelectObject(int id)
        {
            // Removes the source by id, passes the "SelectObject" key that GetFileing(int) reads
            // from to DeletCache, and then calls parent.RtPage.
            HelpSql gfd = new HelpSql();
            gfd.DelectGetFile(id);
            gfd.DeletCache("SelectObject");
            Response.Write("<script type=\"text/javascript\">parent.RtPage();</script>");
        }
        #endregion
        #region 设定采集内容
        /// <summary>
        /// 设定采集内容
        /// </summary>
        protected void GetContent(int id)
        {
            HelpSql gfd = new HelpSql();
            // Reads the single row for id; when there is no row, Rows[0] throws
            // IndexOutOfRangeException.
            DataRow dr = gfd.BindContent(id, false, 1, "").Tables[0].Rows[0];
            if (dr["OrderID"].ToString() == "999")
            {
                // Content is HTML-encoded before output, and a multi-page head row (OrderID 999)
                // gets a red heading first.
                Response.Write("<h2 style='color:red'>拥有多页内容：</h2><br />" + HttpUtility.HtmlEncode(dr["Content"].ToString()));
            }
            else
            {
                Response.Write(HttpUtility.HtmlEncode(dr["Content"].ToString()));
            }
        }
        #endregion
        #region 获得链接地址
        /// <summary>
        /// 获得链接地址
        /// </summary>
        protected void GetContent(string htmlcode, DataRow dr, GetFile gf, DataSet ds)
        {
            // The list page is first trimmed with the source row's ListStart and ListOver values.
            htmlcode = gf.KillHtmlCode(htmlcode, dr["ListStart"].ToString(), dr["ListOver"].ToString());
            MatchCollection mc = null;
            // With ContentPageUrlB true, each match's text has href= and quotes removed to form
            // the link. Otherwise links are matched between LinkStart and LinkOver and read from
            // capture group 2.
            bool BolConUrl = Convert.ToBoolean(dr["ContentPageUrlB"]);
            if (BolConUrl)//为真时获得地址
            {
                mc = gf.GetUrls(htmlcode);
            }
            else//为假时匹配获得地址
                mc = gf.GetUrlS(htmlcode, dr["LinkStart"].ToString(), dr["LinkOver"].ToString(), ".+");
            #region 获得内容
            string Url = "";
            // count stays the total link count, yucount counts down the links not yet handled and
            // chongfu counts links already stored; all three are only passed on for progress
            // reports.
            int count = mc.Count;
            int yucount = mc.Count;
            int chongfu = 0;
            int collected = 0;
            // One timestamp is shared by every row stored from this list page.
            DateTime dtime = DateTime.Now;
            foreach (Match mh in mc)
            {
                if (BolConUrl)//为真时获得地址
                {
                    Url = gf.YesUrl(mh.Value.Replace("href=", "").Replace("'", "").Replace("\"", ""), dr["SiteUrl"].ToString());
                }
                else
                {
                    Url = gf.YesUrl(mh.Groups[2].Value, dr["SiteUrl"].ToString());
                }
                // A URL already in the table counts as a duplicate; single quotes are doubled for
                // the Select literal, so a'b is matched as 'a''b'.
                collected = ds.Tables[0].Select("GetUrl='" + Url.Replace("'", "''") + "'").Length;
                if (collected == 0)//检测URL是否已经采集和保存
                {
                    string htmlContent = gf.GetHtmlCode(Url, dr["Enconding"].ToString());
                    if (Convert.ToBoolean(dr["IsContenPage"]))//是否分页
                    {
                        // Paging is followed only when ContenPage occurs after the first
                        // character; a match at index 0 counts as absent, and the page is stored
                        // as a single item.
                        if (htmlContent.IndexOf(dr["ContenPage"].ToString()) > 0)
                        {
                            // The first page is stored with ParentID 0 and OrderID 999. Comparing
                            // getint before and after shows whether it was accepted; if it was,
                            // its id is read from the last table row, where added rows are
                            // appended.
                            int added = getint;
                            GetContentYes(htmlContent, dr, gf, ds, count, yucount, chongfu, Url, dtime, "0", "999");
                            int upitd = ds.Tables[0].Rows.Count - 1;
                            string parentid = getint > added ? ds.Tables[0].Rows[upitd]["id"].ToString() : "";

                            htmlContent = gf.KillHtmlCode(htmlContent, dr["ContentPageStartA"].ToString(), dr["ContentPageStartB"].ToString());
                            // mbcUrl holds a "*" that is replaced by each page number in the loop.
                            string mbcUrl = gf.ReturnUrl(Url, dr["ContentPageUrlA"].ToString(), htmlContent);
                            int xiaStart = Convert.ToInt32(dr["ContenPageStart"]);
                            int xiaOver = Convert.ToInt32(dr["ContenPageOver"]);
                            int fooStart = 0;
                            int fooOver = 0;
                            // The range is taken in either order, so start 5 and over 2 fetch
                            // pages 2, 3, 4 and 5.
                            if (xiaStart < xiaOver)
                            {
                                fooStart = xiaStart;
                                fooOver = xiaOver;
                            }
                            else
                            {
                                fooStart = xiaOver;
                                fooOver = xiaStart;
                            }
                            // Follow-on pages get OrderID 20, 19, 18 and so on; the value drops
                            // only after a page is fetched without error.
                            int orderid = 20;
                            for (int i = fooStart; i <= fooOver && parentid != ""; i++)//首页未加入时不采集其余分页
                            {
                                try
                                {
                                    string pagecontent = gf.GetHtmlCode(mbcUrl.Replace("*", i.ToString()), dr["Enconding"].ToString());
                                    GetContentYes(pagecontent, dr, gf, ds, count, yucount, chongfu, Url, dtime, parentid, orderid.ToString());
                                    orderid--;
                                }
                                catch (Exception e)
                                {
                                    // An error message containing (404) ends the page loop; any
                                    // other error is counted and reported, and the next page is
                                    // tried.
                                    if (e.Message.IndexOf("(404)") >= 0) break;
                                    getbad++;
                                    // Newlines and carriage returns are removed so the message
                                    // fits inside the quoted script argument.
                                    Response.Write("<script type=\"text/javascript\">parent.StartGet(" + count.ToString() + "," + getint.ToString() + "," + chongfu.ToString() + "," + getbad.ToString() + "," + yucount.ToString() + ",'" + e.Message.Replace("\n", "").Replace("\r", "") + "');</script>");
                                    Response.Flush();
                                }
                            }
                        }
                        else
                            GetContentYes(htmlContent, dr, gf, ds, count, yucount, chongfu, Url, dtime, "0", "0");
                    }
                    else
                        GetContentYes(htmlContent, dr, gf, ds, count, yucount, chongfu, Url, dtime, "0", "0");
                }
                else
                {
                    chongfu++;
                }
                Response.Flush();
                // Progress is reported after every link, and yucount drops only afterwards, so the
                // first report shows the full count.
                Response.Write("<script type=\"text/javascript\">parent.StartGet(" + count.ToString() + "," + getint.ToString() + "," + chongfu.ToString() + "," + getbad.ToString() + "," + yucount.ToString() + ",'');</script>");
                Response.Flush();
                yucount--;
            }
            #endregion
        }
        #endregion
        #region 获得内容
        /// <summary>
        /// Turns one article page into a new table row. It cuts out the title and body, optionally
        /// downloads images, applies replacements, regex removals and cleaning options, and then
        /// adds the row unless the title is already stored. Every error inside is caught, counted
        /// in getbad and reported, so callers continue with the next page.
        /// </summary>
        protected void GetContentYes(string htmlContent, DataRow dr, GetFile gf, DataSet ds, int count, int yucount, int chongfu, string url, DateTime dtime, string parentid, string orderid)
        {
            string titStr = "";
            string content = "";
            try
            {
                //--替换标题内容--
                titStr = gf.KillHtmlCode(htmlContent, dr["TitleStart"].ToString(), dr["TitleOver"].ToString());
                //--替换主体内容--
                content = gf.KillHtmlCode(htmlContent, dr["ContentStart"].ToString(), dr["ContentOver"].ToString());
                //--清理HTML标签--
                titStr = gf.RegexStr(titStr, "<.+?>").Trim();
                //--是否下载--
                if (Convert.ToBoolean(dr["DownFile"]))
                {
                    // Only src values ending in gif, jpg, bmp, png, GIF or JPG are matched.
                    MatchCollection imgmc = gf.GetImgUrl(content, "src\\=.+?\\.(gif|jpg|bmp|png|GIF|JPG)");
                    string imgUrl = "";
                    // Files go under /upload/year/month/day/hour/, with month and day padded to
                    // two digits and hour not, so month 3, day 9, hour 7 gives
                    // /upload/<year>/03/09/7/.
                    string myurl = "/upload/" + DateTime.Now.Year + "/" + (DateTime.Now.Month > 9 ? "" + DateTime.Now.Month : "0" + DateTime.Now.Month) + "/" + (DateTime.Now.Day > 9 ? "" + DateTime.Now.Day : "0" + DateTime.Now.Day) + "/" + DateTime.Now.Hour + "/";
                    int sx = 1;
                    int sc = imgmc.Count;
                    string bdimg = "";
                    //------
                    foreach (Match md in imgmc)
                    {
                        // The src= prefix and quotes are removed, and this exact text is what the
                        // content replacement below looks for.
                        bdimg = md.Value.Replace("src=", "").Replace("\"", "").Replace("'", "");
                        imgUrl = gf.YesUrl(bdimg, dr["SiteUrl"].ToString());
                        Response.Flush();
                        Response.Write("<script type=\"text/javascript\">parent.GetFile(" + sc.ToString() + "," + sx.ToString() + ",'');</script>");
                        Response.Flush();
                        try
                        {
                            #region 下载文件
                            if (!Directory.Exists(Server.MapPath(myurl)))
                            {
                                Directory.CreateDirectory(Server.MapPath(myurl));
                            }
                            // Each image gets a new GUID name with a .gif extension, whatever its
                            // real type.
                            string dirs = myurl + Guid.NewGuid().ToString() + ".gif";
                            gf.DownFile(imgUrl, dirs);
                            // The original src text is swapped for the local path only after a
                            // successful download, so a failed image keeps its remote reference.
                            content = content.Replace(bdimg, dirs);
                            #endregion
                        }
                        catch (Exception ce)
                        {
                            Response.Flush();
                            // A download error is reported with its URL-encoded message, and the
                            // loop moves on to the next image.
                            Response.Write("<script type=\"text/javascript\">parent.GetFile(" + 1 + "," + 1 + ",'" + Server.UrlEncode(ce.Message.Replace("\n", "").Replace("\r", "")) + "');</script>");
                            Response.Flush();
                        }
                        sx++;
                    }
                }
                //----------------
                if (Convert.ToBoolean(dr["IsReplace"]))//置换标题与内容
                {
                    // ReplaceContent is a comma list of old=new pairs such as "foo=bar,a=b". Each
                    // pair is applied to title and body, and the title also loses newlines,
                    // carriage returns and tabs. A pair without "=" makes regSpl[1] throw, which
                    // the outer catch counts as a failure.
                    foreach (string rStr in dr["ReplaceContent"].ToString().Split(','))
                    {
                        string[] regSpl = rStr.Split('=');
                        titStr = titStr.Replace(regSpl[0], regSpl[1]).Replace("\n", "").Replace("\r", "").Replace("\t", "");
                        content = content.Replace(regSpl[0], regSpl[1]);
                    }
                }
                if (Convert.ToBoolean(dr["IsRexge"]))//正则删除
                {
                    // RexgeContent holds patterns separated by ###; each one is applied to both
                    // title and body through RegexStr.
                    foreach (string rgo in dr["RexgeContent"].ToString().Split(new string[] { "###" }, StringSplitOptions.None))
                    {
                        titStr = gf.RegexStr(titStr, rgo);
                        content = gf.RegexStr(content, rgo);
                    }
                }
                // ClearContent is a comma list of option codes 1 to 5, and other values are
                // ignored. Code 3 also applies to the title; the others apply only to the body.
                foreach (string spl in dr["ClearContent"].ToString().Split(','))
                {
                    switch (spl)
                    {
                        case "1"://去除JS代码
                            content = gf.RegexStr(content, "<(script|SCRIPT)[^>]*?>[\\s\\S]*?</(script|SCRIPT)>");
                            break;
                        case "2"://去除所有标签
                            content = gf.RegexStr(content, "<.+?>");
                            break;
                        case "3"://去除URL 地址
                            titStr = gf.RegexStr(titStr, "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
                            content = gf.RegexStr(content, "http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
                            break;
                        case "4"://去除A标签
                            content = gf.RegexStr(content, "</?(a|A)( .*?>|>)");
                            break;
                        case "5"://去除IFrame
                            content = gf.RegexStr(content, "<(iframe|IFRAME)[^>]*?>[\\s\\S]*?</(iframe|IFRAME)>");
                            break;
                    }
                }
                // A title equal to that fixed text, or one already present in the table, is not
                // stored; quotes are doubled for the Select literal.
                if (titStr != "出现了1个错误" && ds.Tables[0].Select("Title='" + titStr.Replace("'", "''") + "'").Length <= 0)
                {
                    //--写入采集详细内--    
                    try
                    {
                        DataRow dr2 = ds.Tables[0].NewRow();   //添加一行   
                        // The new id is the last row's id plus one, or 1 for an empty table, so a
                        // last id of 41 gives 42.
                        int id = 0;
                        int lastrow = ds.Tables[0].Rows.Count - 1;
                        if (lastrow == -1)
                        {
                            id = 0;
                        }
                        else
                        {
                            id = Convert.ToInt32(ds.Tables[0].Rows[lastrow]["id"]);
                        }
                        dr2["id"] = id + 1;
                        dr2["Title"] = titStr.Replace(" ", "");
                        dr2["Content"] = content;
                        dr2["IsPost"] = false;
                        dr2["GetUrl"] = url;
                        dr2["GetDate"] = dtime;
                        dr2["SaveForumName"] = dr["SaveForumName"].ToString();
                        dr2["SaveForumID"] = dr["SaveForumID"].ToString();
                        dr2["GetObjectName"] = dr["name"].ToString();
                        dr2["ParentID"] = parentid;
                        dr2["OrderID"] = orderid;

                        ds.Tables[0].Rows.Add(dr2);      // 并将此行添加到DataTable中   
                        // getint grows only here, which GetContent relies on to detect an accepted
                        // first page.
                        getint++;
                    }
                    catch (Exception e)
                    {
                        getbad++;
                        Response.Flush();
                        Response.Write("<script type=\"text/javascript\">parent.StartGet(" + count.ToString() + "," + getint.ToString() + "," + chongfu.ToString() + "," + getbad.ToString() + "," + yucount.ToString() + ",'" + e.Message.Replace("\n", "").Replace("\r", "") + "');</script>");
                        Response.Flush();
                    }
                }
            }
            catch (Exception e)
            {
                getbad++;
                Response.Flush();
                Response.Write("<script type=\"text/javascript\">parent.StartGet(" + count.ToString() + "," + getint.ToString() + "," + chongfu.ToString() + "," + getbad.ToString() + "," + yucount.ToString() + ",'" + e.Message.Replace("\n", "").Replace("\r", "") + "');</script>");
                Response.Flush();
            }
        }
        #endregion
        #region 单个采集信息
        /// <summary>
        /// 单个采集信息
        /// </summary>
        protected void GetFileing(int id)
        {
            // Runs one source. It loads the source's row from the BindGetFile result by id,
            // fetches either one list page or a numbered range of them, and saves each page
            // through the private GetFileing. Any exception stops the run and is reported with
            // zero counts.
            try
            {
                string htmlcode = "";
                HelpSql helpSql = new HelpSql();
                string reg = Request.ServerVariables["Http_Host"].ToString();//读取网站域名
                if (helpSql.IsRegUrl(reg))
                {
                    // A source id with no matching row makes [0] throw, which the catch below
                    // reports.
                    DataRow dr = helpSql.BindGetFile(0, true, 10, "SelectObject").Tables[0].Select("id=" + id.ToString())[0];//采集信息
                    GetFile gf = new GetFile();
                    if (Convert.ToBoolean(dr["GetPages"]))//判断是否采集列表页
                    {
                        int listXStart = Convert.ToInt32(dr["IntStart"]);
                        int listXOver = Convert.ToInt32(dr["IntOver"]);
                        int conFooStart = 0;
                        int conFooOver = 0;
                        // IntStart and IntOver may be given in either order, and each number in
                        // the range replaces "*" in PagesUrl.
                        if (listXStart < listXOver)
                        {
                            conFooStart = listXStart;
                            conFooOver = listXOver;
                        }
                        else
                        {
                            conFooStart = listXOver;
                            conFooOver = listXStart;
                        }
                        for (int i = conFooStart; i <= conFooOver; i++)
                        {
                            htmlcode = gf.GetHtmlCode(dr["PagesUrl"].ToString().Replace("*", i.ToString()), dr["Enconding"].ToString());//采集URL
                            GetFileing(htmlcode, dr, gf, helpSql);
                        }
                    }
                    else
                    {
                        htmlcode = gf.GetHtmlCode(dr["ListUrl"].ToString(), dr["Enconding"].ToString());//采集URL
                        GetFileing(htmlcode, dr, gf, helpSql);
                    }
                    // DeletCache gets the "SelectContent" key only after every list page has been
                    // saved.
                    helpSql.DeletCache("SelectContent");
                }
            }
            catch (Exception e)
            {
                // Newlines, carriage returns and tabs are removed so the message fits inside the
                // quoted script argument.
                Response.Write("<script type=\"text/javascript\">parent.StartGet(0,0,0,0,0,\"" + e.Message.Replace("\n", "").Replace("\r", "").Replace("\t", "") + "\");</script>");
            }
        }
        #endregion
        #region 保存采集至数据库
        private void GetFileing(string htmlCode, DataRow dr, GetFile gf, HelpSql sql)
        {
            // Fill loads the stored rows first, so the duplicate checks and id numbering in
            // GetContent see existing data.
            OleDbDataAdapter objOleDbda = sql.AddCodes();
            DataSet ds = new DataSet();
            objOleDbda.Fill(ds);
            try
            {
                GetContent(htmlCode, dr, gf, ds); //得到地址
            }
            finally
            {
                // Update runs in finally, so rows added before an exception are still written, and
                // the adapter is disposed only after that.
                objOleDbda.Update(ds);
                objOleDbda.Dispose();
            }
        }
        #endregion

        protected void IsUserName(string username)
        {
            // Writes the user id when the name exists, and nothing otherwise.
            if (Galrofen.Forum.Users.Exists(username))
            {
                Response.Write(Galrofen.Forum.Users.GetUserID(username));
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            config = GeneralConfigs.GetConfig();
            // An empty Adminipaccess skips the IP check; otherwise it is a newline-separated list
            // that the caller's IP must be in.
            if (config.Adminipaccess.Trim() != "")
            {
                string[] regIPArray = Utils.SplitString(config.Adminipaccess, "\n");
                if (!Utils.InIPArray(DNTRequest.GetIP(), regIPArray))
                {
                    this.Context.Response.Redirect(BaseConfigs.GetBaseConfig().Forumpath + "admin/syslogin.aspx");
                    return;
                }
            }
            OnlineUserInfo olinfo = OnlineUsers.UpdateInfo(config.Passwordkey, config.Onlinetimeout);
            olid = olinfo.Olid;
            UserGroupInfo userGroupInfo = AdminUserGroups.AdminGetUserGroupInfo(olinfo.Groupid);
            // Only a logged-in user (Userid above 0) whose group has Radminid 1 gets past this
            // point.
            if (!(olinfo.Userid > 0 && userGroupInfo.Radminid == 1))
            {
                //检查是否admin
                this.Context.Response.Redirect(BaseConfigs.GetBaseConfig().Forumpath + "admin/syslogin.aspx");
                return;
            }

            string secques = Users.GetUserInfo(olinfo.Userid).Secques;
            // The dntadmin cookie's key, decoded with Passwordkey, must equal the password,
            // Secques and user id joined together.
            if (!(this.Context.Request.Cookies["dntadmin"] != null && this.Context.Request.Cookies["dntadmin"]["key"] != null && ForumUtils.GetCookiePassword(this.Context.Request.Cookies["dntadmin"]["key"].ToString(), config.Passwordkey) == olinfo.Password + secques + olinfo.Userid.ToString()))
            {
                //检查是否admin
                this.Context.Response.Redirect(BaseConfigs.GetBaseConfig().Forumpath + "admin/syslogin.aspx");
                return;
            }

            //刷新管理登陆cookies
            HttpCookie logCookie = HttpContext.Current.Request.Cookies["dntadmin"];
            // The key is re-encoded, and the cookie's expiry is moved to 30 minutes from now on
            // every request that passes.
            logCookie.Values["key"] = ForumUtils.SetCookiePassword(olinfo.Password + secques + olinfo.Userid.ToString(), config.Passwordkey);
            logCookie.Expires = DateTime.Now.AddMinutes(30);
            HttpContext.Current.Response.AppendCookie(logCookie);
            #region 采集入口
            HelpSql gfd = new HelpSql();
            string reg = Request.ServerVariables["Http_Host"].ToString();//读取网站域名
            // When HelpSql rejects the host name, no action runs and only the message below is
            // sent.
            if (gfd.IsRegUrl(reg))
            {
                string action;
                // Action values other than the five handled here produce no output.
                if (Request.QueryString["Action"] != null)//采集信息
                    if ((action = Request.QueryString["Action"].ToString()) != null)
                        if (action == "GetFile")
                        {
                            // The source id comes from the posted ddlObject value, and a missing
                            // one becomes 0.
                            int id = Convert.ToInt32(Request.Form["ddlObject"]);
                            StartGetFile(id);
                        }
                        else if (action == "DelObject")
                        {
                            if (Request.QueryString["id"] != null)
                                DelectObject(Convert.ToInt32(Request.QueryString["id"]));
                        }
                        else if (action == "GetContent")
                        {
                            if (Request.QueryString["id"] != null)
                                GetContent(Convert.ToInt32(Request.QueryString["id"]));
                        }
                        else if (action == "ContentSet")
                        {
                            ContentSet();
                        }
                        else if (action == "UserName")
                        {
                            if (Request.QueryString["user"] != null)
                            {
                                IsUserName(Request.QueryString["user"].ToString());
                            }
                        }
            }
            else/*验证失败时返回提示*/
            {
                Response.Write("<script type=\"text/javascript\">parent.GetFile(1,1,'你尚未注册无法使用本程序');</script>");
            }
            #endregion
        }

        /// <summary>
        /// 启动采集
        /// </summary>
        protected void StartGetFile(int id)
        {
            // A missing cbtime value counts as false, so collection runs; the value true skips it.
            if (!Convert.ToBoolean(Request.Form["cbtime"]))
            {
                // getint and getbad are reset here because the collection methods below only add
                // to them.
                getbad = 0;//失败次数
                getint = 0;
                // ScriptTimeout is in seconds and is raised so that a long run can continue.
                this.Server.ScriptTimeout = 9999999;
                GetFileing(id);//采集信息
                // OverGet receives the final counts of added and failed items.
                Response.Write("<script type=\"text/javascript\">parent.OverGet(" + getint + "," + getbad + ");</script>");
            }
        }
    }
}
