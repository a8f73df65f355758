/*
 * An ASP.NET admin page that collects web content for a forum and publishes it. Page_Load checks
 * the caller's IP, admin group and admin cookie, then dispatches on the Action query value. The
 * collection chain is StartGetFile → GetFileing → GetContent → GetContent_Sub → GetContentYes. It
 * reads a collector object row, fetches list pages, pulls links out of them, fetches each linked
 * page, and stores a title and body row through HelpSql with IsPost false. ContentSet later turns
 * those rows into forum topics and replies, or deletes them. The getint/getbad counters and
 * getFileFlag_GetUrl are instance fields shared by the whole chain, and every stage reports
 * progress as a script written to the parent frame through SendMsgToClient.
 */
using System;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using Galrofen.Config;
using Galrofen.Plugin.RemoteRubber.Content;
using Galrofen.Entity;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// Each public or protected action writes its whole reply through SendMsgToClient, so the reply
    /// is either a script calling a function on the parent frame or plain text for the caller to
    /// show.
    /// </summary>
    public class StartGet : Page
    {
        /// <summary>
        /// Loaded at the start of Page_Load; it supplies the admin IP list, the password key and
        /// the online timeout used by the access checks.
        /// </summary>
        protected internal GeneralConfigInfo config;
        /// <summary>
        /// Set by ContentSet to the target forum; its Parentidlist and Postcredits drive the topic
        /// counters and credit updates for each published row.
        /// </summary>
        public ForumInfo forum;
        /// <summary>
        /// Count of failed items in the current collection run; StartGetFile resets it to zero, and
        /// each catch in the chain adds one before reporting.
        /// </summary>
        private int getbad = 0;
        /// <summary>
        /// Count of rows stored in the current run. GetContent_Sub compares it before and after
        /// storing a first page to learn whether that insert worked.
        /// </summary>
        private int getint = 0;
        /// <summary>
        /// Online-table id of the current admin, copied from OnlineUsers.UpdateInfo in Page_Load.
        /// </summary>
        public int olid;
        /// <summary>
        /// 生成文章
        /// </summary>
        protected void ContentSet()
        {
            // Handles the ContentSet action from the posted ddlSave value. "1" publishes the rows
            // listed in cbid, "2" deletes those rows and their child rows, and "3", "4" and "5"
            // call DeleteContent with 7, 30 or no argument. "0", and a missing ddlSave, only
            // trigger the parent's popup. Any other value writes nothing. If any step throws, the
            // raw exception message is written as the reply instead.
            try
            {
                string set;
                if (HttpContext.Current.Request.Form["ddlSave"] != null)
                {
                    set = HttpContext.Current.Request.Form["ddlSave"].ToString();

                    #region 内容格式

                    if (set != null)
                    {
                        HelpSql hp = new HelpSql();

                        switch (set)
                        {

                            // Publishes each selected row. A ddlforum of 0 means every row goes to
                            // its own SaveForumID, and any other value sends all rows to that one
                            // forum. All topics and posts in one request share the same poster and
                            // the same timestamp string.
                            case "1":
                                int forumid;
                                forumid = Convert.ToInt32(HttpContext.Current.Request.Form["ddlforum"]);
                                forum = Galrofen.Forum.Forums.GetForumInfo(forumid);

                                string username;
                                username = HttpContext.Current.Request.Form["txtusername"].ToString();
                                int userid;
                                userid = Convert.ToInt32(HttpContext.Current.Request.Form["txtuserid"]);
                                int tid = 0;
                                string postdatetime;
                                postdatetime = DateTime.Now.ToString();

                                // cbid is the comma-joined list of ticked row ids. Each id is
                                // parsed with Convert.ToInt32, so a non-numeric entry throws and
                                // lands in the outer catch after earlier rows were already
                                // published.
                                foreach (string fileid in HttpContext.Current.Request.Form["cbid"].ToString().Split(','))
                                {
                                    int fid = forumid;
                                    // Reads only the first row that BindContent returns for the
                                    // id; if the id has no row, Rows[0] throws.
                                    DataRow dr = hp.BindContent(Convert.ToInt32(fileid), false, 0, 0, "").Tables[0].Rows[0];
                                    // fid is reset from forumid on each pass, so the per-row
                                    // fallback applies row by row. forum is reloaded so that
                                    // credits and counters below use the row's own forum.
                                    if (fid == 0)
                                    {
                                        fid = Convert.ToInt32(dr["SaveForumID"]);
                                        forum = Galrofen.Forum.Forums.GetForumInfo(fid);
                                    }
                                    //创建主题*************
                                    Galrofen.Entity.TopicInfo topicinfo = new Galrofen.Entity.TopicInfo();
                                    topicinfo.Fid = fid;
                                    topicinfo.Iconid = 0;
                                    topicinfo.Title = dr["Title"].ToString();
                                    topicinfo.Typeid = 0;
                                    topicinfo.Readperm = 0;
                                    topicinfo.Price = 0;
                                    topicinfo.Poster = username;
                                    topicinfo.Posterid = userid;
                                    topicinfo.Postdatetime = postdatetime;
                                    topicinfo.Lastpost = postdatetime;
                                    topicinfo.Lastposter = username;
                                    topicinfo.Views = 0;
                                    topicinfo.Replies = 0;
                                    topicinfo.Displayorder = 0;
                                    topicinfo.Highlight = "";
                                    topicinfo.Digest = 0;
                                    topicinfo.Rate = 0;
                                    topicinfo.Hide = 0;
                                    topicinfo.Attachment = 0;
                                    topicinfo.Moderated = 0;
                                    topicinfo.Closed = 0;
                                    topicinfo.Magic = 0;

                                    // The topic is created first because its returned id is needed
                                    // as Tid on the opening post and on every reply added below.
                                    tid = Galrofen.Forum.Topics.CreateTopic(topicinfo);

                                    Galrofen.Entity.PostInfo postinfo = new Galrofen.Entity.PostInfo();
                                    postinfo.Fid = fid;
                                    postinfo.Tid = tid;
                                    postinfo.Parentid = 0;
                                    postinfo.Layer = 0;
                                    postinfo.Poster = username;
                                    postinfo.Posterid = userid;
                                    postinfo.Title = dr["Title"].ToString();
                                    postinfo.Topictitle = dr["Title"].ToString();
                                    postinfo.Postdatetime = postdatetime;
                                    postinfo.Message = dr["Content"].ToString();
                                    postinfo.Ip = Galrofen.Common.DNTRequest.GetIP();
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

                                    // pid, the id of the opening post, becomes the Parentid for
                                    // the child-page replies in the multi-page block.
                                    int pid = Galrofen.Forum.Posts.CreatePost(postinfo);


                                    // Called once per published row. Replies added below use the
                                    // same call with 0 as the second argument.
                                    Galrofen.Forum.Topics.AddParentForumTopics(forum.Parentidlist.Trim(), 1, 1);

                                    // Parses forum.Postcredits as "True,v1,v2,...". The first
                                    // entry must be exactly "True", otherwise extcredits stays
                                    // null and the overloads without a credit array are used. For
                                    // example, "True,1,2" fills extcredits with [1,2,0,0,0,0,0,0].
                                    // After eight values extid reaches 9 and the loop stops, so
                                    // extra values are ignored.
                                    float[] extcredits = null;
                                    if (!forum.Postcredits.Equals(""))
                                    {
                                        int extid = 0;
                                        float extvalue = 0.0f;
                                        extcredits = new float[8];
                                        foreach (string extinfo in Galrofen.Common.Utils.SplitString(forum.Postcredits, ","))
                                        {
                                            if (extid == 0)
                                            {
                                                if (extinfo.Equals("True"))
                                                {
                                                    extid++;
                                                }
                                                else
                                                {
                                                    extcredits = null;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                extvalue = Galrofen.Common.Utils.StrToFloat(extinfo, 0);
                                                extcredits[extid - 1] = extvalue;
                                                extid++;
                                                if (extid > 8)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The same extcredits array, or the overload without one, is
                                    // used again below for every reply, so topic and reply credits
                                    // follow one parsed rule.
                                    if (extcredits != null)
                                    {
                                        Galrofen.Forum.UserCredits.UpdateUserCreditsByPostTopic(userid, extcredits);
                                    }
                                    else
                                        Galrofen.Forum.UserCredits.UpdateUserCreditsByPostTopic(userid);

                                    #region 多页
                                    // OrderID "999" is the marker GetContent_Sub gives to the
                                    // first page of a multi-page article. Its child rows, fetched
                                    // by the row's id, are added as replies in the order
                                    // GetChildTable returns them.
                                    if (dr["OrderID"].ToString() == "999")
                                    {
                                        foreach (DataRow dr1 in hp.GetChildTable(dr["id"].ToString()).Rows)
                                        {

                                            // Re-reads the opening post on each pass only to take
                                            // its Layer, so every child reply sits one layer below
                                            // it. UpdateTopicReplies then refreshes the topic's
                                            // reply count.
                                            Galrofen.Entity.PostInfo postinfoChild = Galrofen.Forum.Posts.GetPostInfo(tid, pid);
                                            postinfo = new Galrofen.Entity.PostInfo();
                                            postinfo.Fid = fid;
                                            postinfo.Tid = tid;
                                            postinfo.Parentid = pid;
                                            postinfo.Layer = postinfoChild.Layer + 1;
                                            postinfo.Poster = username;
                                            postinfo.Posterid = userid;
                                            postinfo.Title = dr1["Title"].ToString();
                                            postinfo.Postdatetime = postdatetime;
                                            postinfo.Message = dr1["Content"].ToString();
                                            postinfo.Ip = Galrofen.Common.DNTRequest.GetIP();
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
                                            int pidChild = Galrofen.Forum.Posts.CreatePost(postinfo);
                                            Galrofen.Forum.Topics.UpdateTopicReplies(tid);
                                            Galrofen.Forum.Topics.AddParentForumTopics(forum.Parentidlist.Trim(), 0, 1);

                                            if (extcredits != null)
                                            {
                                                Galrofen.Forum.UserCredits.UpdateUserCreditsByPosts(userid, extcredits);
                                            }
                                            else Galrofen.Forum.UserCredits.UpdateUserCreditsByPosts(userid);
                                        }
                                    }
                                    #endregion
                                }
                                // tid holds the id of the topic created in the last pass of the
                                // loop.
                                Galrofen.Forum.ForumUtils.DeleteTopicCacheFile(tid);
                                // Marks the published rows in one call. ToIdList turns the cbid
                                // text back into a list of parsed integers first.
                                hp.UpdateContent(ToIdList(HttpContext.Current.Request.Form["cbid"].ToString()));
                                #region 执行JS

                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");

                                #endregion

                                break;
                            // Deletes child rows for each selected id first, then the selected
                            // rows. The ids go through ToIdList first, so a non-numeric id throws
                            // before anything is deleted.
                            case "2":
                                string cbidList = ToIdList(HttpContext.Current.Request.Form["cbid"].ToString());
                                foreach (string fileid in cbidList.Split(','))
                                {
                                    hp.DeleteContentByParent(fileid);
                                }
                                hp.DeleteContent(cbidList);

                                #region 执行JS

                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");

                                #endregion

                                break;
                            case "3":
                                hp.DeleteContent(7);

                                #region 执行JS

                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");

                                #endregion

                                break;
                            case "4":
                                hp.DeleteContent(30);
                                #region 执行JS
                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                                #endregion
                                break;
                            case "5":
                                hp.DeleteContent();

                                #region 执行JS

                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");

                                #endregion

                                break;


                            case "0":
                                #region 执行JS

                                SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");

                                #endregion
                                break;


                        } //end case
                    }

                    #endregion

                }
                else
                {
                    SendMsgToClient("<script type=\"text/javascript\">parent.showpupmsg();</script>");
                }
            }
            catch (Exception ex)
            {
                // The reply here is the bare message, not a script, so the parent frame gets text
                // rather than a call to showpupmsg.
                SendMsgToClient(ex.Message);
            }
        }

        /// <summary>
        /// Parses each comma-separated entry as an Int32 and joins the results again, so "5, 07"
        /// becomes "5,7". An empty string, an empty entry or a non-number throws FormatException,
        /// and a value outside the Int32 range throws OverflowException.
        /// </summary>
        private static string ToIdList(string ids)
        {
            string[] parts = ids.Split(',');
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = Convert.ToInt32(parts[i]).ToString();
            }
            return string.Join(",", parts);
        }

        /// <summary>
        /// 删除采集对象
        /// </summary>
        /// <param name="id"></param>
        protected void DelectObject(int id)
        {
            // Deletes the collector object with the given id, then asks the parent frame to reload
            // its page through RtPage.
            HelpSql hp = new HelpSql();
            hp.DelectGetFile(id);
            #region 执行JS

            SendMsgToClient("<script type=\"text/javascript\">parent.RtPage();</script>");

            #endregion
        }

        /// <summary>
        /// Shows the stored body of one collected row. The text is HTML-encoded, so the markup
        /// appears as text. A row with OrderID "999" gets a red heading in front, marking it as the
        /// first page of a multi-page article.
        /// </summary>
        protected void GetContent(int id)
        {
            HelpSql hp = new HelpSql();
            DataRow dr = hp.BindContent(id, false, 1, 1, "").Tables[0].Rows[0];
            if (dr["OrderID"].ToString() == "999")
            {
                SendMsgToClient("<h2 style='color:red'>拥有多页内容：</h2><br />" + HttpUtility.HtmlEncode(dr["Content"].ToString()));
            }
            else
            {
                SendMsgToClient(HttpUtility.HtmlEncode(dr["Content"].ToString()));
            }
        }

        /// <summary>
        /// Works through one fetched list page. The HTML is first narrowed with the
        /// ListStart/ListOver columns, then links are matched from it. Each match goes to
        /// GetContent_Sub, last match first when isReverse is set. Afterwards the page's totals are
        /// reported to StartGet. count and yucount start at the number of matches, and chongfu
        /// starts at 0.
        /// </summary>
        protected void GetContent(string htmlcode, DataRow dr, GetFile gf, int id, bool isReverse, ref bool isReturn, bool IsReturnWhenRepeate)
        {

            htmlcode = gf.KillHtmlCode(htmlcode, dr["ListStart"].ToString(), dr["ListOver"].ToString());

            MatchCollection mc = null;
            // When ContentPageUrlB is true, links come from GetUrls on the whole narrowed HTML,
            // and GetContent_Sub later strips href= and quotes from each match value. Otherwise
            // links lie between LinkStart and LinkOver, and Groups[2] of each match is used as the
            // URL.
            bool iscontenpageB = Convert.ToBoolean(dr["ContentPageUrlB"]);
            if (iscontenpageB)
            {
                mc = gf.GetUrls(htmlcode);
            }
            else
            {

                mc = gf.GetUrlS(htmlcode, dr["LinkStart"].ToString(), dr["LinkOver"].ToString(), ".+");
            }

            int count = mc.Count;

            // 未采集的数量
            int yucount = mc.Count;

            //重复
            int chongfu = 0;

            int i;
            if (isReverse)
            {
                i = mc.Count - 1;
                while (i > -1)
                {
                    GetContent_Sub(htmlcode, dr, gf, id, mc[i], ref count, ref yucount, ref chongfu, ref isReturn, iscontenpageB, isReverse, IsReturnWhenRepeate);
                    // isReturn is passed by reference and set only when IsReturnWhenRepeate is on.
                    // The first link already recorded therefore ends this page at once, and
                    // GetFileing checks the same flag to skip the remaining list pages.
                    if (isReturn && IsReturnWhenRepeate) return;
                    i--;
                }
            }
            else
            {
                i = 0;
                while (i < mc.Count)
                {
                    GetContent_Sub(htmlcode, dr, gf, id, mc[i], ref count, ref yucount, ref chongfu, ref isReturn, iscontenpageB, isReverse, IsReturnWhenRepeate);
                    if (isReturn && IsReturnWhenRepeate) return;
                    i++;
                }
            }


            // Sent only when the loop finishes without an early return. getint and getbad are the
            // run-wide totals, while count, chongfu and yucount belong to this list page only.
            SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(" + count + "," + getint + "," + chongfu + "," + getbad + "," + yucount + ",'');</script>");

            yucount--;
        }

        /// <summary>
        /// Handles one matched link. When GetType is "1", the link is made absolute against
        /// SiteUrl, skipped or flagged if IsGetFileFlagExist reports it for this object, and
        /// otherwise fetched and passed to GetContentYes, once or once per page. Any other GetType
        /// treats the link as an XML feed and stores one title-only row per item.
        /// </summary>
        private void GetContent_Sub(string htmlcode, DataRow dr, GetFile gf, int id, Match match, ref int count,
                                        ref int yucount, ref int chongfu, ref bool isReturn, bool iscontenpageB, bool isReverse, bool IsReturnWhenRepeate)
        {
            string url = "";
            DateTime dtime = DateTime.Now;
            // Decremented before any work, so when an error is reported later, yucount already
            // excludes the link being handled.
            yucount--;
            if (dr["GetType"].ToString() == "1")
            {
                if (iscontenpageB)
                {
                    url = gf.YesUrl(match.Value.Replace("href=", "").Replace("'", "").Replace("\"", ""), dr["SiteUrl"].ToString());
                }
                else
                {
                    url = gf.YesUrl(match.Groups[2].Value, dr["SiteUrl"].ToString());
                }
                HelpSql hp = new HelpSql();
                bool isFileFlagExist = hp.IsGetFileFlagExist(id, url);
                if (!isFileFlagExist)
                {
                    string htmlContent = gf.GetHtmlCode(url, dr["Enconding"].ToString());
                    // A multi-page article needs IsContenPage set and the ContenPage marker found
                    // in the page. IndexOf must be above 0, so a marker at the very first
                    // character also takes the single-page path.
                    if (Convert.ToBoolean(dr["IsContenPage"]))
                    {
                        //这里使用多页内容进行改动，可使一篇文章拥有多页内容。

                        if (htmlContent.IndexOf(dr["ContenPage"].ToString()) > 0)
                        {
                            // The first page is stored with parent "0" and order "999". If getint
                            // did not grow, that insert failed and the extra pages are not
                            // fetched, so no child row is left without its parent.
                            int stored = getint;
                            GetContentYes(id, htmlContent, dr, gf, count, yucount, chongfu, url, dtime, "0", "999", isReverse);
                            if (getint == stored) return;//首页未存入时不采集其余分页
                            // id1 is GetNewId() minus one, taken right after the first page was
                            // stored. It is the parent id given to every extra page row below, and
                            // ContentSet finds those rows by it through GetChildTable.
                            string id1 = (hp.GetNewId() - 1).ToString();

                            // The page-link area between ContentPageStartA and ContentPageStartB
                            // is cut out. ReturnUrl builds from it a URL template whose "*" is
                            // replaced by each page number.
                            htmlContent = gf.KillHtmlCode(htmlContent, dr["ContentPageStartA"].ToString(), dr["ContentPageStartB"].ToString());
                            string CPaUrl = gf.ReturnUrl(url, dr["ContentPageUrlA"].ToString(), htmlContent);

                            int Start = Convert.ToInt32(dr["ContenPageStart"]);
                            int Over = Convert.ToInt32(dr["ContenPageOver"]);//采集结束页数
                            int ranStart;
                            int ranOver;
                            // Puts the configured bounds in ascending order, so Start 5 and Over 2
                            // still fetch pages 2, 3, 4 and 5 in that order. Each page is stored
                            // with its number as OrderID.
                            if (Start < Over)
                            {
                                ranStart = Start;
                                ranOver = Over;
                            }
                            else
                            {
                                ranStart = Over;
                                ranOver = Start;
                            }

                            for (int co = ranStart; co <= ranOver; co++)
                            {
                                try
                                {
                                    string ContentPageContent = gf.GetHtmlCode(CPaUrl.Replace("*", co.ToString()), dr["Enconding"].ToString());
                                    GetContentYes(id, ContentPageContent, dr, gf, count, yucount, chongfu, url, dtime, id1, co.ToString(), isReverse);
                                }
                                catch (Exception e)
                                {

                                    // An error whose message contains "(404)" ends the page range,
                                    // so an over-large ContenPageOver stops at the first missing
                                    // page. Any other error counts as bad and is reported, and the
                                    // next page is still tried.
                                    if (e.Message.IndexOf("(404)") >= 0)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        getbad += 1;
                                        SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(" + count + "," + getint + "," + chongfu + "," + getbad + "," + yucount + ",'" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8) + "');</script>");

                                    }

                                }

                            }
                        }
                        else
                        {
                            GetContentYes(id, htmlContent, dr, gf, count, yucount, chongfu, url, dtime, "0", "0", isReverse);
                        }
                    }
                    else
                    {
                        GetContentYes(id, htmlContent, dr, gf, count, yucount, chongfu, url, dtime, "0", "0", isReverse);
                    }
                }
                else
                {
                    // A repeated link either stops the run (isReturn, checked by the callers) or
                    // only adds to chongfu and moves on, depending on IsReturnWhenRepeate.
                    if (IsReturnWhenRepeate)
                    {
                        isReturn = true;
                    }
                    else
                    {
                        chongfu += 1;
                    }
                }
            }
            else
            {

                // In this feed branch the repeat check is not used, and GetType is passed to
                // YesUrl where the page branch passes SiteUrl.
                url = gf.YesUrl(match.Groups[2].Value, dr["GetType"].ToString());
                DataSet ds = new DataSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                // Ignoring the DTD lets the feed load even when it declares a doctype. ReadXml
                // then builds tables named after the elements.
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(url, settings))
                {
                    ds.ReadXml(reader);
                }
                // The feed must contain both "item" and "info" elements, or the lookups throw and
                // the error goes to GetFileing's catch. The info rows are merged into the item
                // table before it is walked.
                ds.Tables["item"].Merge(ds.Tables["info"]);
                // Each item becomes a row with only its title and an empty Content; every row gets
                // the same feed URL as GetUrl. A failed insert is counted in getbad and the loop
                // goes on.
                foreach (DataRow item in ds.Tables["item"].Rows)
                {
                    try
                    {
                        HelpSql hp = new HelpSql();
                        ContentModel hm = new ContentModel();
                        hm.id = hp.GetNewId();
                        hm.Title = item["title"].ToString();
                        hm.Content = "";
                        hm.IsPost = false;
                        hm.GetUrl = url;
                        hm.GetDate = dtime;
                        hm.SaveForumName = dr["SaveForumName"].ToString();
                        hm.SaveForumID = Convert.ToInt32(dr["SaveForumID"]);
                        hm.GetObjectName = dr["name"].ToString();
                        hm.ParentID = 0;
                        hm.OrderID = 0;
                        hp.InsertFile(hm);
                        getint += 1;
                    }
                    catch (Exception e)
                    {
                        getbad += 1;
                        SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(" + count + "," + getint + "," + chongfu + "," + getbad + "," + yucount + ",'" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8) + "');</script>");

                    }

                }
            }
        }
        /// <summary>
        /// 对采集信息处理
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="gf"></param>
        /// <param name="count">总数</param>
        /// <param name="yucount"></param>
        /// <param name="chongfu"></param>
        /// <param name="url"></param>
        /// <param name="id"></param>
        /// <param name="dtime"></param>
        /// <param name="isReverse"></param>
        protected void GetContentYes(int id, string htmlContent, DataRow dr, GetFile gf, int count, int yucount, int chongfu, string url, DateTime dtime, string parentid, string orderid, bool isReverse)
        {
            // Turns one fetched page into a stored row. The title and body are taken between the
            // configured start/end columns, and markup is cleared from the title. Then, in this
            // order: images are optionally downloaded, the ReplaceContent pairs applied, the
            // RexgeContent patterns applied, and the ClearContent rules applied, before the row is
            // inserted. Any exception in these steps is counted in getbad and reported with the
            // current counters; nothing is thrown back to the caller.
            string title = "";
            string content = "";
            try
            {
                //内容标题
                title = gf.KillHtmlCode(htmlContent, dr["TitleStart"].ToString(), dr["TitleOver"].ToString());
                //内容
                content = gf.KillHtmlCode(htmlContent, dr["ContentStart"].ToString(), dr["ContentOver"].ToString());

                title = gf.RegexStr(title, "<.+?>").Trim();
                // Finds src= values ending in gif, jpg, bmp or png, in the listed letter cases.
                // Each is downloaded under the server path and its text in content is replaced by
                // the local path. A failed download is reported, and the original link stays in
                // content.
                if (Convert.ToBoolean(dr["DownFile"]))
                {
                    MatchCollection mca = gf.GetImgUrl(content, "src\\=.+?\\.(gif|jpg|bmp|png|GIF|JPG)");
                    string savepath = "";
                    // The folder is /upload/ plus year, month, day and hour. Month and day are
                    // padded to two digits, so 3 becomes 03, while the hour is not padded, so hour
                    // 2 gives folder "2".
                    string savefilepath = @"/upload/" + DateTime.Now.Year + @"/" + (DateTime.Now.Month > 9 ? DateTime.Now.Month.ToString() : "0" + DateTime.Now.Month) + @"/" + (DateTime.Now.Day > 9 ? DateTime.Now.Day.ToString() : "0" + DateTime.Now.Day) + @"/" + DateTime.Now.Hour + @"/";
                    gf.IsPoth(savefilepath);
                    // Year, hour, month, day, minute and second are joined without padding. The
                    // GUID added per file keeps names unique, even when two images are saved in
                    // the same second.
                    string hour = DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                    int xuhao = 1;
                    int mcount = mca.Count;
                    string imgUrl = "";
                    foreach (Match item in mca)
                    {
                        imgUrl = item.Value.Replace("src=", "").Replace("\"", "").Replace("'", "");
                        savepath = gf.YesUrl(imgUrl, dr["SiteUrl"].ToString());
                        SendMsgToClient("<script type=\"text/javascript\">parent.GetFile(" + mcount + "," + xuhao + ",'');</script>");
                        try
                        {
                            // Every saved file gets the .gif extension, whatever the type of the
                            // source image.
                            string zhengshi = savefilepath + hour + Guid.NewGuid().ToString("N") + ".gif";
                            gf.DownFile(savepath, zhengshi);
                            content = content.Replace(imgUrl, zhengshi);
                        }
                        catch (Exception e)
                        {
                            // A failed image sends GetFile(1,1,...) with the URL-encoded message.
                            // Newlines are removed first, so the text fits inside the script's
                            // quoted string.
                            SendMsgToClient("<script type=\"text/javascript\">parent.GetFile(1,1,'" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8) + "');</script>");
                        }
                        xuhao++;
                    }
                }
                // ReplaceContent is a comma-separated list of old=new pairs, applied in list order
                // to title and content. Title also loses newlines, returns and tabs. An entry
                // without "=" makes rr[1] throw, and the outer catch counts the whole page as bad.
                if (Convert.ToBoolean(dr["IsReplace"]))
                {
                    foreach (string a in dr["ReplaceContent"].ToString().Split(','))
                    {
                        string[] rr = a.Split('=');
                        title = title.Replace(rr[0], rr[1]).Replace("\n", "").Replace("\r", "").Replace("\t", "");
                        content = content.Replace(rr[0], rr[1]);
                    }
                }
                if (Convert.ToBoolean(dr["IsRexge"]))
                {
                    // RexgeContent holds patterns separated by "###". Each is applied through
                    // RegexStr to title and content in turn, so a later pattern sees the result of
                    // the earlier ones.
                    foreach (string b in dr["RexgeContent"].ToString().Split(new string[] { "###" },StringSplitOptions.None))
                    {
                        title = gf.RegexStr(title, b);
                        content = gf.RegexStr(content, b);
                    }
                }
                // ClearContent is a comma-separated list of codes: 1 script blocks, 2 any tag, 3
                // http or https URLs (title as well), 4 opening and closing a tags, 5 iframe
                // blocks. Unknown codes are ignored, and each code runs where it appears in the
                // list.
                foreach (string c in dr["ClearContent"].ToString().Split(','))
                {
                    switch(c)
                    {
                        case "1":
                            content = gf.RegexStr(content, @"<(script|SCRIPT)[^>]*?>[\s\S]*?</(script|SCRIPT)>");
                            break;
                        case "2":
                            content = gf.RegexStr(content, @"<.+?>");
                            break;
                        case "3":
                            title = gf.RegexStr(title, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                            content = gf.RegexStr(content, @"http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");
                            break;
                        case "4":
                            content = gf.RegexStr(content, @"</?(a|A)( .*?>|>)");
                            break;
                        case "5":
                            content = gf.RegexStr(content, @"<(iframe|IFRAME)[^>]*?>[\s\S]*?</(iframe|IFRAME)>");
                            break;
                    }
                }
                // A title equal to this fixed text is not stored; getint stays unchanged, and on a
                // first page GetContent_Sub then skips the extra pages.
                if (title != "出现了1个错误")
                {
                    HelpSql hp = new HelpSql();
                    try
                    {
                        ContentModel hm = new ContentModel();
                        hm.id = hp.GetNewId();
                        // Removes every space from the title, including those between words.
                        hm.Title = title.Replace(" ", "");
                        hm.Content = content;
                        hm.IsPost = false;
                        hm.GetUrl = url;
                        hm.GetDate = dtime;
                        hm.SaveForumName = dr["SaveForumName"].ToString();
                        hm.SaveForumID = Convert.ToInt32(dr["SaveForumID"]);
                        hm.GetObjectName = dr["name"].ToString();
                        // parentid and orderid arrive as text. "0"/"0" is a single page, "0"/"999"
                        // a first page, and id1 with the page number marks an extra page.
                        hm.ParentID = Convert.ToInt32(parentid);
                        hm.OrderID = Convert.ToInt32(orderid);
                        hp.InsertFile(hm);
                        getint += 1;
                        // Keeps the URL of the first row stored in the run when it is a top-level
                        // page. StartGetFile's finally then passes it to UpdateGetFileFlag;
                        // GetContent_Sub tests the same object and URL pair with
                        // IsGetFileFlagExist.
                        if (getint == 1 && url.Length > 0 && (orderid == "999" || orderid == "0"))
                            getFileFlag_GetUrl = url;
                    }
                    catch (Exception e)
                    {
                        getbad += 1;
                        SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(" + count + "," + getint + "," + chongfu + "," + getbad + "," + yucount + ",'" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8) + "');</script>");

                    }

                }

            }
            catch (Exception e)
            {
                getbad += 1;
                SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(" + count + "," + getint + "," + chongfu + "," + getbad + "," + yucount + ",'" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8) + "');</script>");

            }


        }
        /// <summary>
        /// Empty until GetContentYes stores the run's first top-level row; a run that stores
        /// nothing leaves it empty, and no flag is written.
        /// </summary>
        string getFileFlag_GetUrl = "";
        /// <summary>
        /// 开始采集对象
        /// </summary>
        /// <param name="id"></param>
        protected void GetFileing(int id)
        {
            // Loads the collector object and fetches its list pages. With GetPages set, the page
            // numbers from IntStart to IntOver replace "*" in PagesUrl, walked downward when
            // IsReverse is set. Otherwise the single ListUrl is fetched. Errors that reach this
            // catch are reported with zeroed counters.
            try
            {
                bool isreturn = false;
                HelpSql hp = new HelpSql();
                DataRow dr = hp.BindGetFile(id, false, 0, 0, "").Tables[0].Rows[0];
                GetFile gf = new GetFile();
                bool isReverse = Convert.ToBoolean(dr["IsReverse"]);
                bool IsReturnWhenRepeate = Convert.ToBoolean(dr["IsReturnWhenRepeate"]);
                if (Convert.ToBoolean(dr["GetPages"]))
                {
                    int sta = Convert.ToInt32(dr["IntStart"]);
                    int over = Convert.ToInt32(dr["IntOver"]);
                    // Requires IntStart strictly below IntOver, so equal bounds also get the error
                    // message. For example, IntStart 1 and IntOver 3 fetch pages 1, 2, 3, or 3, 2,
                    // 1 when reversed.
                    if (sta < over)
                    {
                        if (isReverse)
                        {
                            #region 倒序     采集时间最新的结果在最后
                            for (int i = over; i >= sta; i--)
                            {
                                string htmlcode = gf.GetHtmlCode(dr["PagesUrl"].ToString().Replace("*", i.ToString()), dr["Enconding"].ToString());
                                GetContent(htmlcode, dr, gf, id, isReverse, ref isreturn, IsReturnWhenRepeate);
                                // Set by GetContent on a repeated link when IsReturnWhenRepeate is
                                // on; returning here skips the remaining list pages.
                                if (isreturn && IsReturnWhenRepeate)
                                    return;
                            }
                            #endregion
                        }
                        else
                        {
                            #region 顺序     采集时间最新的结果在最前

                            for (int i = sta; i <= over; i++)
                            {
                                string htmlcode = gf.GetHtmlCode(dr["PagesUrl"].ToString().Replace("*", i.ToString()), dr["Enconding"].ToString());
                                GetContent(htmlcode, dr, gf, id, isReverse, ref isreturn, IsReturnWhenRepeate);
                                if (isreturn && IsReturnWhenRepeate)
                                    return;
                            }

                            #endregion
                        }
                    }
                    else
                    {
                        #region 执行JS

                        SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(0,0,0,0,0,\"采集页码开始值小于结束值!\");</script>");

                        #endregion
                    }
                }
                else
                {
                    // This path does not test isreturn, because there is only one list page.
                    string htmlcode = gf.GetHtmlCode(dr["ListUrl"].ToString(), dr["Enconding"].ToString());
                    GetContent(htmlcode, dr, gf, id, isReverse, ref isreturn, IsReturnWhenRepeate);
                }
            }
            catch (Exception e)
            {
                #region 执行JS

                SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(0,0,0,0,0,\"" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8).Replace("\t", "") + "\");</script>");

                #endregion
            }
        }

        //视频采集(未实现)
        protected void GetVedio(string url)
        {
            // Always throws; no action in Page_Load calls it.
            throw new Exception("未实现的方法!");
        }

        /// <summary>
        /// 对象克隆
        /// </summary>
        /// <param name="id"></param>
        protected void GhostObject(int id)
        {
            // Copies every setting of the collector object into a new Model with ID 0 and adds it
            // as a new object. The reply then asks the parent frame to reload.
            HelpSql hp = new HelpSql();
            DataRow dr = hp.BindGetFile(id, false, 0, 0, "").Tables[0].Rows[0];
            Model hm = new Model();
            hm.ClearContent = dr["ClearContent"].ToString();
            hm.ListStart = dr["ListStart"].ToString();
            hm.ListOver = dr["ListOver"].ToString();
            hm.LinkStart = dr["LinkStart"].ToString();
            hm.LinkOver = dr["LinkOver"].ToString();
            hm.TitleStart = dr["TitleStart"].ToString();
            hm.TitleOver = dr["TitleOver"].ToString();
            hm.ContentStart = dr["ContentStart"].ToString();
            hm.ContentOver = dr["ContentOver"].ToString();
            hm.IsReplace = Convert.ToBoolean(dr["IsReplace"]);
            hm.IsRexge = Convert.ToBoolean(dr["IsRexge"]);
            hm.ReplaceContent = dr["ReplaceContent"].ToString();
            hm.RexgeContent = dr["RexgeContent"].ToString();
            hm.IsContenPage = Convert.ToBoolean(dr["IsContenPage"]);
            hm.ContenPageStart = Convert.ToInt32(dr["ContenPageStart"]);
            hm.ContenPageOver = Convert.ToInt32(dr["ContenPageOver"]);
            hm.ContentPageStartA = dr["ContentPageStartA"].ToString();
            hm.ContentPageStartB = dr["ContentPageStartB"].ToString();
            hm.ContentPageUrlA = dr["ContentPageUrlA"].ToString();
            hm.ContentPageUrlB = dr["ContentPageUrlB"].ToString();
            hm.ContenPage = dr["ContenPage"].ToString();
            hm.SaveForumID = Convert.ToInt32(dr["SaveForumID"]);
            hm.SaveForumName = dr["SaveForumName"].ToString();
            hm.GetType = Convert.ToInt32(dr["GetType"]);
            hm.Name = dr["name"].ToString();
            hm.ID = 0;
            hm.SiteUrl = dr["SiteUrl"].ToString();
            hm.ListUrl = dr["ListUrl"].ToString();
            hm.Enconding = dr["Enconding"].ToString();
            hm.DownFile = Convert.ToBoolean(dr["DownFile"]);
            hm.GetPages = Convert.ToBoolean(dr["GetPages"]);
            hm.PagesUrl = dr["PagesUrl"].ToString();
            hm.IntStart = Convert.ToInt32(dr["IntStart"]);
            hm.IntOver = Convert.ToInt32(dr["IntOver"]);
            hm.IsReverse = Convert.ToBoolean(dr["IsReverse"]);
            hm.IsReturnWhenRepeate = Convert.ToBoolean(dr["IsReturnWhenRepeate"]);
            hp.AddGetFile(hm);
            #region 执行JS

            SendMsgToClient("<script type=\"text/javascript\">parent.RtPage();</script>");

            #endregion
        }


        /// <summary>
        /// 验证用户
        /// </summary>
        /// <param name="username"></param>
        protected void IsUserName(string username)
        {
            // Writes the user's id as plain text when the name exists. For an unknown name nothing
            // is written.
            if (Galrofen.Forum.Users.Exists(username))
            {
                SendMsgToClient(Galrofen.Forum.Users.GetUserID(username).ToString());




            }


        }

        /// <summary>
        /// 主菜单
        /// </summary>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each failed check redirects to the admin login page and returns. If the admin IP
            // list is not blank, the caller's IP must be in it. The online user must be logged in
            // and belong to a group whose Radminid is 1. The dntadmin cookie key must decode to
            // the user's password, secques and id joined together.
            config = Galrofen.Config.GeneralConfigs.GetConfig();
            /* 判断是否允许访问管理后台 */
            if (config.Adminipaccess.Trim() != "")
            {
                string[] adminipaccess = Galrofen.Common.Utils.SplitString(config.Adminipaccess, "\n");
                if (!Galrofen.Common.Utils.InIPArray(Galrofen.Common.DNTRequest.GetIP(), adminipaccess))
                {
                    Context.Response.Redirect(BaseConfigs.GetForumPath + "admin/syslogin.aspx");
                    return;
                }
            }

            //取出在线用户信息
            Galrofen.Entity.OnlineUserInfo onlineuserinfo = Galrofen.Forum.OnlineUsers.UpdateInfo(config.Passwordkey, config.Onlinetimeout);
            olid = onlineuserinfo.Olid;//在线表ID


            //检查用户是否有权进入
            Galrofen.Entity.UserGroupInfo admingroupinfo = Galrofen.Forum.AdminUserGroups.AdminGetUserGroupInfo(onlineuserinfo.Groupid);
            if (onlineuserinfo.Userid <= 0 || admingroupinfo.Radminid != 1)
            {
                Context.Response.Redirect(BaseConfigs.GetForumPath + "admin/syslogin.aspx");
                return;
            }

            //验证COOKIE是否正确
            string secques = Galrofen.Forum.Users.GetUserInfo(onlineuserinfo.Userid).Secques;
            if (Context.Request.Cookies["dntadmin"] == null || Context.Request.Cookies["dntadmin"]["key"] == null || Galrofen.Forum.ForumUtils.GetCookiePassword(Context.Request.Cookies["dntadmin"]["key"].ToString(), config.Passwordkey) != (onlineuserinfo.Password + secques + onlineuserinfo.Userid.ToString()))
            {
                Context.Response.Redirect(BaseConfigs.GetForumPath + "admin/syslogin.aspx");
                return;
            }

            //重写验证COOKIE信息
            HttpCookie cookie = System.Web.HttpContext.Current.Request.Cookies["dntadmin"]; //重新写入Cookie
            // After the checks pass, the same key is re-encoded and the cookie is given 30 more
            // minutes, so the admin session stays alive while this page is in use.
            cookie.Values["key"] = Galrofen.Forum.ForumUtils.SetCookiePassword(onlineuserinfo.Password + secques + onlineuserinfo.Userid.ToString(), config.Passwordkey); //重新写入Cookie
            cookie.Expires = DateTime.Now.AddMinutes(30);
            System.Web.HttpContext.Current.Response.AppendCookie(cookie);



            // Dispatches on Action. GetFile reads the object id from the posted ddlObject field,
            // while DelObject, GetContent and GhostObject read it from the id query value. If
            // Action is missing or unknown, or a required query value is absent, nothing is
            // written.
            if (HttpContext.Current.Request.QueryString["Action"] != null)
            {
                string action;
                action = HttpContext.Current.Request.QueryString["Action"].ToString();
                if (action != null)
                {
                    if (action == "GetFile")
                    {
                        int id = Convert.ToInt32(HttpContext.Current.Request.Form["ddlObject"]);
                        StartGetFile(id);//开始采集
                        return;
                    }
                    else if (action == "DelObject")
                    {

                        if (HttpContext.Current.Request.QueryString["id"] != null)
                        {
                            DelectObject(Convert.ToInt32(HttpContext.Current.Request.QueryString["id"]));//删除采集对象
                            return;
                        }
                    }
                    else if (action == "GetContent")
                    {
                        if (HttpContext.Current.Request.QueryString["id"] != null)
                        {
                            GetContent(Convert.ToInt32(HttpContext.Current.Request.QueryString["id"]));//查看采集内容
                            return;
                        }
                    }
                    else if (action == "ContentSet")
                    {
                        ContentSet();
                        return;
                    }
                    else if (action == "UserName")
                    {
                        if (HttpContext.Current.Request.QueryString["user"] != null)
                        {
                            IsUserName(HttpContext.Current.Request.QueryString["user"].ToString());
                            return;
                        }
                    }
                    else if (action == "GhostObject")
                    {
                        GhostObject(Convert.ToInt32(HttpContext.Current.Request.QueryString["id"]));//克隆采集对象
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for an interactive run. It resets the counters, lifts the script timeout,
        /// and runs the chain. On success it reports the totals through OverGet, on failure through
        /// StartGet. Either way, finally records the flag URL kept by GetContentYes.
        /// </summary>
        public void StartGetFile(int id)
        {
            try
            {
                getbad = 0;
                getint = 0;
                // A run can fetch many remote pages in one request, so the timeout is set far
                // above the default.
                HttpContext.Current.Server.ScriptTimeout = 9999999;
                GetFileing(id);
                #region 执行JS

                //运行完毕时运行一次
                SendMsgToClient("<script type=\"text/javascript\">parent.OverGet(" + getint + "," + getbad + ");</script>");

                #endregion
            }
            catch (Exception e)
            {
                #region 执行JS

                SendMsgToClient("<script type=\"text/javascript\">parent.StartGet(0,0,0,0,0,\"" + HttpUtility.UrlEncode(e.Message.Replace("\n", "").Replace("\r", ""), System.Text.Encoding.UTF8).Replace("\t", "") + "\");</script>");

                #endregion
            }
            finally
            {
                // Runs even when collection threw, so a run that stored at least one top-level row
                // still records that row's URL.
                if (getFileFlag_GetUrl.Length > 0)
                {
                    HelpSql hp = new HelpSql();
                    hp.UpdateGetFileFlag(id, getFileFlag_GetUrl);
                }
            }
        }

        #region 远程调用服务

        /// <summary>
        /// When true, SendMsgToClient writes nothing, so a service run produces no output on the
        /// borrowed context.
        /// </summary>
        public bool isService = false;

        /// <summary>
        /// Overload for remote service calls. It sets HttpContext.Current to the given context
        /// before anything reads it, marks the instance as a service run, and swallows every
        /// exception. Nothing is reported; only the flag URL is saved in finally.
        /// </summary>
        public void StartGetFile(int id, HttpContext _contex)
        {
            try
            {
                isService = true;
                getbad = 0;
                getint = 0;
                HttpContext.Current = _contex;
                HttpContext.Current.Server.ScriptTimeout = 9999999;
                GetFileing(id);
            }
            catch (Exception)
            {
            }
            finally
            {
                if (getFileFlag_GetUrl.Length > 0)
                {
                    HelpSql hp = new HelpSql();
                    hp.UpdateGetFileFlag(id, getFileFlag_GetUrl);
                }
            }
        }

        #endregion

        //主要是远程服务调用时，不在的上下文中向客户端传输信息
        public void SendMsgToClient(string msg)
        {
            // Each message clears the unflushed buffer, writes, and flushes at once, so the parent
            // frame gets progress scripts one by one while a long run is still going.
            if (!isService)
            {
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.Write(msg);
                HttpContext.Current.Response.Flush();
            }
        }
    }
}
