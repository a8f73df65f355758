/*
 * Stores and reads web-crawl rules (table GetFile), crawled items (table GetContent) and per-rule
 * URL markers (table GetFileFlag) through OLE DB with Access-style SQL such as top, datediff('d',
 * ...) and Now(), and builds an HTML strip of page links. Each public method builds its SQL text
 * and passes it to one of the private executors. Each executor opens its own connection from the
 * constr field, runs one statement and disposes the connection, so no connection or transaction is
 * shared between calls. Paged reads show the newest ids first and find a later page by taking ids
 * below the smallest id of all earlier pages.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Configuration;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// 分页和数据访问
    /// </summary>
    public class HelpSql
    {
        /// <summary>
        /// Connection string built once in the constructor; every executor creates a fresh
        /// OleDbConnection from it.
        /// </summary>
        string constr;
        /// <summary>
        /// 构造函数
        /// </summary>
        public HelpSql()
        {
            // The configured string is used as a format string: a {0} placeholder is replaced by
            // the application's base directory, so the database path can be relative to the
            // running app. A missing configuration entry makes ToString throw
            // NullReferenceException here.
            constr = string.Format(ConfigurationManager.ConnectionStrings["ObsaliaAccessCon"].ToString(), AppDomain.CurrentDomain.BaseDirectory);
        }
        /// <summary>
        /// 页码切换
        /// </summary>
        /// <param name="pg"></param>
        /// <param name="endpg"></param>
        /// <param name="pgcount"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public string BindPages(int pg, int endpg, int pgcount, string url)
        {

            // Builds "当前pg/pgcount页" followed by a window of page numbers, where pg is the current
            // page and endpg is the window width; startpg and endpg1 are the first and last
            // numbers the loop below renders.
            int startpg = 1;
            int endpg1 = 1;
            // Page counts below 1 become 1, and window widths below 3 become 2, so the window
            // arithmetic below always has a usable width.
            if (pgcount < 1) pgcount = 1;
            if (endpg < 3) endpg = 2;

            // Cuts off any existing page parameter together with everything after it, so
            // parameters placed after page are dropped as well; IndexOf > 0 ignores a match at
            // position 0.
            if (url.IndexOf("&page") > 0)
            {
                url = url.Remove(url.IndexOf("&page"));
            }
            if (url.IndexOf("?page") > 0)
            {
                url = url.Remove(url.IndexOf("?page"));
            }
            // Adds the right separator so "page=N" can be appended directly, e.g.
            // "list.aspx?type=2&page=5" becomes "list.aspx?type=2" and then "list.aspx?type=2&".
            if (url.IndexOf("?") > 0)
            {
                url += "&";
            }
            else
            {
                url += "?";
            }


            string top = "";
            string end = "";
            // All pages fit inside the window, so pages 1..pgcount are listed and no first-page or
            // last-page ellipsis link is added.
            if (endpg >= pgcount)
            {
                endpg1 = pgcount;
            }
            else
            {
                // The current page is past the middle of the window (integer division), so a
                // leading "1.." link back to the first page is added.
                if (pg > endpg / 2)
                {
                    top = "<a href='" + url + "page=1'>1</a>..";
                    // Near the end the window is pinned to the last page and the loop renders
                    // endpg+1 numbers, e.g. pg=9, endpg=5, pgcount=10: 9+2=11>10, so pages 5..10
                    // are shown with no trailing link.
                    if ((pg + endpg / 2) > pgcount)
                    {
                        endpg1 = pgcount;
                        startpg = endpg1 - endpg;
                    }
                    else
                    {
                        // In the middle the window is centred on pg, e.g. pg=6, endpg=5,
                        // pgcount=20 gives startpg=4 and endpg1=9, plus a trailing "..20" link.
                        startpg = pg - endpg / 2;
                        endpg1 = startpg + endpg;
                        end = "..<a href='" + url + "page=" + pgcount + "'>" + pgcount + "</a>";
                    }
                }
                else
                {
                    // In the first half the window starts at 1, e.g. pg=2, endpg=5, pgcount=20
                    // shows 1..5 followed by "..20".
                    endpg1 = endpg;
                    end = "..<a href='" + url + "page=" + pgcount + "'>" + pgcount + "</a>";
                }
            }
            StringBuilder sb = new StringBuilder();


            sb.Append("当前");
            sb.Append(pg);
            sb.Append("/");
            sb.Append(pgcount);
            sb.Append("页 ");
            sb.Append(top);
            for (int i = startpg; i <= endpg1; i++)
            {
                // The current page is emitted as a span with id pgg instead of a link, so it can
                // be styled and is not clickable.
                if (i == pg) { sb.Append("&nbsp;<span id='pgg'>"); sb.Append(i); sb.Append("</span>&nbsp;"); }
                else
                {
                    sb.Append("&nbsp;<a href='"); sb.Append(url); sb.Append("page="); sb.Append(i); sb.Append("'>"); sb.Append(i); sb.Append("</a>"); sb.Append("&nbsp;");
                }
            }
            sb.Append(end);

            return sb.ToString();
        }

        #region GetFileFlag
        /// <summary>
        /// 采集过滤判断
        /// </summary>
        /// <param name="id"></param>
        /// <param name="getUrl"></param>
        /// <returns></returns>
        public bool IsGetFileFlagExist(int id, string getUrl)
        {
            // A null URL is stored as an empty string, so it matches rows whose GetUrl is empty;
            // the id is concatenated as an int and the URL is bound as a parameter.
            OleDbParameter urlParameter = new OleDbParameter("@GetUrl", getUrl ?? "");
            // The scalar count is converted to Int16, so it must stay within 32767; the method
            // returns true if at least one row has both this ID and this URL.
            int i = Convert.ToInt16(ExecuteSql("select count(*) from GetFileFlag  where ID=" + id + " and GetUrl = @GetUrl", urlParameter).ToString());
            return i > 0;
        }
        /// <summary>
        /// 采集过滤判断
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsGetFileFlagExist(int id)
        {
            // This overload checks only the ID and reads the count from the first cell of the
            // first table in the returned DataSet.
            int i = Convert.ToInt16(ExeCuteSql("select count(*) from GetFileFlag  where ID=" + id).Tables[0].Rows[0][0].ToString());
            return i > 0;
        }

        /// <summary>
        /// 更新内容 如无则添加
        /// </summary>
        /// <param name="id"></param>
        /// <param name="getUrl"></param>
        public void UpdateGetFileFlag(int id, string getUrl)
        {
            OleDbParameter urlParameter = new OleDbParameter("@GetUrl", getUrl ?? "");
            // Upsert keyed by ID alone: if any row with this ID exists, its GetUrl is overwritten;
            // otherwise a new row is inserted.
            if (IsGetFileFlagExist(id))
            {
                ExecuteSql("update GetFileFlag set GetUrl = @GetUrl where [ID] = " + id + "", urlParameter);
            }
            else
            {
                ExecuteSql("insert into GetFileFlag ([ID],GetUrl) values (" + id + ",@GetUrl)", urlParameter);
            }
        }
        #endregion

        /// <summary>
        /// 配置采集规则
        /// </summary>
        /// <param name="id"></param>
        /// <param name="b"></param>
        /// <param name="pgsize"></param>
        /// <param name="curpg"></param>
        /// <param name="wherefile"></param>
        /// <returns></returns>
        public DataSet BindGetFile(int id, bool b, int pgsize, int curpg, string wherefile)
        {
            // wherefile is raw SQL condition text and is required to be non-null; when it is
            // non-empty it becomes " where condition".
            if (wherefile.Length > 0) { wherefile = " where " + wherefile; }
            // b selects paged mode; otherwise id decides between a full (filtered) list and a
            // single row.
            if (b)
            {
                if (curpg == 1)
                {
                    // First page: the pgsize rows with the highest ids that match the filter.
                    return ExeCuteSql("select top " + pgsize.ToString() + " * from GetFile " + wherefile+" order by id desc");
                }
                else
                {
                    // Later pages: the inner query takes the newest (curpg-1)*pgsize ids and their
                    // minimum marks the last row already shown; the outer query returns the next
                    // pgsize rows below it. For example, pgsize=10 and curpg=3 give an inner top
                    // 20. Substring(6) turns " where x=1" into " x=1" so the filter is repeated
                    // after " and". Past the last page the result is empty.
                    return ExeCuteSql("select top " + pgsize.ToString() + " * from GetFile where [id]<(select min([id]) from (select top " + ((curpg - 1) * pgsize).ToString() + " [id] from GetFile " + wherefile + " order by [id] desc) as t)  " + (wherefile.Length > 0 ? " and" + wherefile.Substring(6) : "") + " order by id desc");
                }
            }
            else
            {
                // id 0 returns every row matching the filter; any other id returns that row alone
                // and ignores the filter.
                if (id == 0)
                {
                    return ExeCuteSql("select * from GetFile  " + wherefile);
                }
                else
                {
                    return ExeCuteSql("select * from GetFile where [id]=" + id.ToString());
                }
            }
        }
        /// <summary>
        /// 采集
        /// </summary>
        /// <param name="model"></param>
        public void AddGetFile(Model model)
        {

            // OLE DB binds parameters by position, not by name, so this array's order must match
            // the order of placeholders in both the insert and the update statement below. The 35
            // entries are grouped in fives by the numbered markers.
            OleDbParameter[] oleDbParameters = 
                   { 
				        //1
				        new OleDbParameter("@Name", OleDbType.VarChar, 50),
				        new OleDbParameter("@SiteUrl", OleDbType.VarChar,1000),
				        new OleDbParameter("@Enconding", OleDbType.VarChar,50),
				        new OleDbParameter("@DownFile", OleDbType.Boolean),
				        new OleDbParameter("@GetPages", OleDbType.Boolean),
				        //2
				        new OleDbParameter("@ListUrl", OleDbType.VarChar,1000),
				        new OleDbParameter("@ClearContent", OleDbType.VarChar,200),
				        new OleDbParameter("@ListStart", OleDbType.VarChar,1000),
				        new OleDbParameter("@ListOver", OleDbType.VarChar,1000),
				        new OleDbParameter("@LinkStart", OleDbType.VarChar,1000),
				        //3
				        new OleDbParameter("@LinkOver", OleDbType.VarChar,1000),
				        new OleDbParameter("@TitleStart", OleDbType.VarChar,1000),
				        new OleDbParameter("@TitleOver", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentStart", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentOver", OleDbType.VarChar,1000),
				        //4
				        new OleDbParameter("@RexgeContent", OleDbType.VarChar,2000),
				        new OleDbParameter("@ReplaceContent", OleDbType.VarChar,2000),
				        new OleDbParameter("@PagesUrl", OleDbType.VarChar,1000),
				        new OleDbParameter("@IntStart", OleDbType.Integer),
				        new OleDbParameter("@IntOver", OleDbType.Integer),
				        //5
				        new OleDbParameter("@IsReplace", OleDbType.Boolean),
				        new OleDbParameter("@IsRexge", OleDbType.Boolean),
				        new OleDbParameter("@IsContenPage", OleDbType.Boolean),
				        new OleDbParameter("@ContenPageStart", OleDbType.Integer),
				        new OleDbParameter("@ContenPageOver", OleDbType.Integer),
				        //6
				        new OleDbParameter("@ContenPage", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentPageStartA", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentPageStartB", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentPageUrlA", OleDbType.VarChar,1000),
				        new OleDbParameter("@ContentPageUrlB", OleDbType.VarChar,1000),
				        //7
				        new OleDbParameter("@SaveForumID", OleDbType.Integer),
				        new OleDbParameter("@SaveForumName", OleDbType.VarChar,200),
				        new OleDbParameter("@GetType", OleDbType.Integer),
                        new OleDbParameter("@IsReverse",OleDbType.Boolean),
                        new OleDbParameter("@IsReturnWhenRepeate",OleDbType.Boolean)
                    };
            // Values are assigned by index to the slots above; a new field needs a new slot here,
            // in the array, and at the same position in both SQL strings.
            oleDbParameters[0].Value = model.Name;
            oleDbParameters[1].Value = model.SiteUrl;
            oleDbParameters[2].Value = model.Enconding;
            oleDbParameters[3].Value = model.DownFile;
            oleDbParameters[4].Value = model.GetPages;
            //
            oleDbParameters[5].Value = model.ListUrl;
            oleDbParameters[6].Value = model.ClearContent;
            oleDbParameters[7].Value = model.ListStart;
            oleDbParameters[8].Value = model.ListOver;
            oleDbParameters[9].Value = model.LinkStart;
            //
            oleDbParameters[10].Value = model.LinkOver;
            oleDbParameters[11].Value = model.TitleStart;
            oleDbParameters[12].Value = model.TitleOver;
            oleDbParameters[13].Value = model.ContentStart;
            oleDbParameters[14].Value = model.ContentOver;
            //
            oleDbParameters[15].Value = model.RexgeContent;
            oleDbParameters[16].Value = model.ReplaceContent;
            oleDbParameters[17].Value = model.PagesUrl;
            oleDbParameters[18].Value = model.IntStart;
            oleDbParameters[19].Value = model.IntOver;
            //
            oleDbParameters[20].Value = model.IsReplace;
            oleDbParameters[21].Value = model.IsRexge;
            oleDbParameters[22].Value = model.IsContenPage;
            oleDbParameters[23].Value = model.ContenPageStart;
            oleDbParameters[24].Value = model.ContenPageOver;
            //
            oleDbParameters[25].Value = model.ContenPage;
            oleDbParameters[26].Value = model.ContentPageStartA;
            oleDbParameters[27].Value = model.ContentPageStartB;
            oleDbParameters[28].Value = model.ContentPageUrlA;
            oleDbParameters[29].Value = model.ContentPageUrlB;
            //
            oleDbParameters[30].Value = model.SaveForumID;
            oleDbParameters[31].Value = model.SaveForumName;
            oleDbParameters[32].Value = model.GetType;
            oleDbParameters[33].Value=model.IsReverse;
            oleDbParameters[34].Value=model.IsReturnWhenRepeate;
            
            // An ID of 0 means a new rule and inserts it; any other ID overwrites every column of
            // that row. Null model values are turned into DBNull by the parameterized executor.
            if (model.ID == 0)
            {

                ExeCuteSql("insert into GetFile([Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],[SaveForumID],[SaveForumName],GetType,IsReverse,IsReturnWhenRepeate) values(@Name,@SiteUrl,@Enconding,@DownFile,@GetPages,@ListUrl,@ClearContent,@ListStart,@ListOver,@LinkStart,@LinkOver,@TitleStart,@TitleOver,@ContentStart,@ContentOver,@RexgeContent,@ReplaceContent,@PagesUrl,@IntStart,@IntOver,@IsReplace,@IsRexge,@IsContenPage,@ContenPageStart,@ContenPageOver,@ContenPage,@ContentPageStartA,@ContentPageStartB,@ContentPageUrlA,@ContentPageUrlB,@SaveForumID,@SaveForumName,@GetType,@IsReverse,@IsReturnWhenRepeate)", oleDbParameters);
            }
            else
            {
                ExeCuteSql("update GetFile set [Name]=@Name,[SiteUrl]=@SiteUrl,[Enconding]=@Enconding,[DownFile]=@DownFile,[GetPages]=@GetPages,[ListUrl]=@ListUrl,[ClearContent]=@ClearContent,[ListStart]=@ListStart,[ListOver]=@ListOver,[LinkStart]=@LinkStart,[LinkOver]=@LinkOver,[TitleStart]=@TitleStart,[TitleOver]=@TitleOver,[ContentStart]=@ContentStart,[ContentOver]=@ContentOver,[RexgeContent]=@RexgeContent,[ReplaceContent]=@ReplaceContent,[PagesUrl]=@PagesUrl,[IntStart]=@IntStart,[IntOver]=@IntOver,[IsReplace]=@IsReplace,[IsRexge]=@IsRexge,[IsContenPage]=@IsContenPage,[ContenPageStart]=@ContenPageStart,[ContenPageOver]=@ContenPageOver,[ContenPage]=@ContenPage,[ContentPageStartA]=@ContentPageStartA,[ContentPageStartB]=@ContentPageStartB,[ContentPageUrlA]=@ContentPageUrlA,[ContentPageUrlB]=@ContentPageUrlB,[SaveForumID]=@SaveForumID,[SaveForumName]=@SaveForumName,GetType=@GetType,IsReverse=@IsReverse,IsReturnWhenRepeate=@IsReturnWhenRepeate where [id]=" + model.ID.ToString(), oleDbParameters);
            }
        }

        /// <summary>
        /// 删除采集内容
        /// </summary>
        /// <param name="id"></param>
        public void DelectGetFile(int id)
        {
            // Removes only the rule row; GetContent rows are not touched by this method.
            OleDbParameter oleDbParameter = new OleDbParameter("@id", OleDbType.Integer);
            oleDbParameter.Value = id;
            ExeCuteSql("delete from GetFile where [id]=@id", oleDbParameter);
        }
        /// <summary>
        /// 获取最新id
        /// </summary>
        /// <returns></returns>
        public int GetNewId()
        {
            // Next id is max(id)+1 over GetContent, or 1 when the table is empty; e.g. a max of 41
            // gives 42. InsertFile writes the id it is given instead of letting the database
            // assign one.
            int a = 1;
            object obj = ExecuteSql("select max(id) from GetContent");
            // MAX over an empty table yields SQL NULL, which ExecuteScalar returns as
            // DBNull.Value.
            if(!(obj==DBNull.Value))
            {
               a = Convert.ToInt32(obj)+1;
            }
             return a ;
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        public int GetCount(string wherefile)
        {
            // The caller's condition is appended with " and" after the OrderID filter, so only
            // rows with OrderID 0 or 999 are counted, the same set BindContent pages through.
            if (wherefile.Length > 0) { wherefile = " and " + wherefile; }
            return  Convert.ToInt32(ExecuteSql("select Count(id) from GetContent where (OrderID=0 or OrderID=999)"+wherefile));
            
        }
        /// <summary>
        /// 提交采集数据
        /// </summary>
        /// <returns></returns>
        public OleDbDataAdapter AddCodes()
        {
            // Returns an adapter for the caller to Fill and Update; the connection is not opened
            // here, because the adapter opens and closes it itself.
            OleDbConnection conn = new OleDbConnection(constr);
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            cmd.CommandText = "select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent";            
            cmd.CommandType = CommandType.Text;
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            // Constructing the builder attaches it to the adapter, so Update can generate insert,
            // update and delete commands from this select; this relies on the key column id being
            // in the select list.
            OleDbCommandBuilder oleCmdBuilder = new OleDbCommandBuilder(da);
            return da;
        }
        /// <summary>
        /// 绑定采集内容
        /// </summary>
        /// <param name="id"></param>
        /// <param name="b"></param>
        /// <param name="pgsize"></param>
        /// <param name="curpg"></param>
        /// <param name="wherefile"></param>
        /// <returns></returns>
        public DataSet BindContent(int id, bool b, int pgsize, int curpg, string wherefile)
        {
            // The condition is prefixed with " and" because every paged query already has a where
            // clause; the non-paged branch strips this prefix again.
            if (wherefile.Length > 0) { wherefile = " and " + wherefile; }
            if (b)
            {
                if (curpg == 1)
                {
                    // First page of the top-level items (OrderID 0 or 999), newest id first.
                    return ExeCuteSql("select top " + pgsize.ToString() + " [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent where (OrderID=0 or OrderID=999)" +wherefile+" order by id desc");
                }
                else
                {
                    // Same paging method as BindGetFile: skip the (curpg-1)*pgsize newest matching
                    // ids, then take the next pgsize below their minimum, with the OrderID filter
                    // and the caller's condition applied in both subquery and outer query.
                    return ExeCuteSql("select top " + pgsize.ToString() + " [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent where [id]<(select min([id]) from (select top " + ((curpg - 1) * pgsize).ToString() + " [id] from GetContent where (OrderID=0 or OrderID=999)" + wherefile + " order by [id] desc) as t) and (OrderID=0 or OrderID=999)" + wherefile +" order by id desc");
                }

            }
            else
            {
                if (id == 0)
                {
                    // Non-paged listing has no OrderID filter; Substring(5) removes " and " so
                    // that, e.g., "IsPost=false" becomes " where IsPost=false".
                    return ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent "+(wherefile.Length>0?" where "+wherefile.Substring(5):""));
                }
                else
                {
                    // Single row by id; the caller's condition is ignored.
                    return ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent where [id]=" + id.ToString());
                }
            }
        }

        /// <summary>
        /// Parses the trimmed text as an int, throwing FormatException if it is not numeric, and
        /// returns every column of the rows whose ParentID equals it, ordered by OrderID ascending.
        /// </summary>
        public DataTable GetChildTable(string Parentid)
        {
            OleDbParameter parentParameter = new OleDbParameter("@ParentID", OleDbType.Integer);
            parentParameter.Value = Convert.ToInt32(Parentid.Trim());
            return FillDataSet("select * from GetContent where ParentID=@ParentID order by OrderID asc", parentParameter).Tables[0];
        }
        /// <summary>
        /// 添加采集内容
        /// </summary>
        /// <param name="model"></param>
        public void InsertFile(ContentModel model)
        {
            // Eleven positional parameters, in the same order as the column list of the insert
            // below; Content uses LongVarChar so long text fits, and the id must be supplied by
            // the caller, e.g. from GetNewId.
            OleDbParameter[] oleDbParameters = 
                   { 
				        new OleDbParameter("@id", OleDbType.Integer),
                        new OleDbParameter("@Title",OleDbType.VarChar,255),
                        new OleDbParameter("@Content",OleDbType.LongVarChar,500000),
                        new OleDbParameter("@IsPost",OleDbType.Boolean),
                        new OleDbParameter("@GetUrl",OleDbType.VarChar,255),
                        new OleDbParameter("@GetDate",OleDbType.DBDate),
                        new OleDbParameter("@SaveForumName",OleDbType.VarChar,255),
                        new OleDbParameter("@SaveForumID",OleDbType.Integer),
                        new OleDbParameter("@GetObjectName",OleDbType.VarChar,255),
                        new OleDbParameter("@ParentID",OleDbType.Integer),
                        new OleDbParameter("@OrderID",OleDbType.Integer)
                    };
            oleDbParameters[0].Value = model.id;
            oleDbParameters[1].Value = model.Title;
            oleDbParameters[2].Value = model.Content;
            oleDbParameters[3].Value = model.IsPost;
            oleDbParameters[4].Value = model.GetUrl;
            oleDbParameters[5].Value = model.GetDate;
            oleDbParameters[6].Value = model.SaveForumName;
            oleDbParameters[7].Value = model.SaveForumID;
            oleDbParameters[8].Value = model.GetObjectName;
            oleDbParameters[9].Value = model.ParentID;
            oleDbParameters[10].Value = model.OrderID;
            string sql="insert into GetContent([id],Title,Content,IsPost,GetUrl,GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID) values(@id,@Title,@Content,@IsPost,@GetUrl,@GetDate,@SaveForumName,@SaveForumID,@GetObjectName,@ParentID,@OrderID)";
            ExeCuteSql(sql, oleDbParameters);

        }
        /// <summary>
        /// 更新为已发表状态
        /// </summary>
        /// <param name="str"></param>
        public void UpdateContent(string str)
        {
            // str is a comma-separated id list that ToIdParameters turns into one integer
            // parameter per id; the update sets IsPost to true for every listed row.
            string names;
            OleDbParameter[] idParameters = ToIdParameters(str, out names);
            ExeCuteSql("update GetContent set IsPost=true where [id] in(" + names + ")", idParameters);
        }
        /// <summary>
        /// 删除采集内容
        /// </summary>
        /// <param name="str"></param>
        public void DeleteContent(string str)
        {
            // Deletes the rows whose id is in the list; their child rows, found by ParentID,
            // remain unless DeleteContentByParent is also called.
            string names;
            OleDbParameter[] idParameters = ToIdParameters(str, out names);
            ExeCuteSql("delete from GetContent where [id] in(" + names + ")", idParameters);
        }
        /// <summary>
        /// Deletes the rows whose ParentID is in the comma-separated list, i.e. the children of
        /// those ids, not the listed rows themselves.
        /// </summary>
        public void DeleteContentByParent(string str)
        {
            string names;
            OleDbParameter[] idParameters = ToIdParameters(str, out names);
            ExeCuteSql("delete from GetContent where [ParentID] in(" + names + ")", idParameters);
        }
        /// <summary>
        /// 删除采集内容
        /// </summary>
        /// <param name="times"></param>
        public void DeleteContent(int times)
        {
            // Removes rows whose GetDate is more than times day boundaries before now; e.g. with
            // times=7 a row from eight days ago is deleted and one from seven days ago is kept.
            ExeCutesql("delete from GetContent where datediff('d',GetDate,Now())>" + times.ToString());
        }
        /// <summary>
        /// 删除采集内容
        /// </summary>
        public void DeleteContent()
        {
            // Empties GetContent entirely, with no condition.
            ExeCutesql("delete from GetContent");
        }

        /// <summary>
        /// 执行sql语句，返回第一行第一个单元格的值
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private object ExecuteSql(string sql, params OleDbParameter[] parameters)
        {
            // Returns the first column of the first row: null when no row comes back, DBNull.Value
            // for an SQL NULL. Counts and max ids are read this way.
            using (OleDbConnection conn = new OleDbConnection(constr))
            {
                using (OleDbCommand cmd = new OleDbCommand(sql, conn))
                {
                    // Because of params, a call with no parameters passes an empty array rather
                    // than null; the check only catches an explicit null.
                    if (parameters != null)
                    {
                        // An OleDbParameter can be in only one command's collection at a time, so
                        // each public method builds fresh parameter objects for each call.
                        cmd.Parameters.AddRange(parameters);
                    }
                    OpenClose(true, conn);
                    Object obj = cmd.ExecuteScalar();
                    OpenClose(false, conn);
                    return obj;
                }
            }      
        }
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <param name="Sql"></param>
        private void ExeCutesql(string Sql)
        {
            // Runs a statement with no parameters and no result; the two bulk deletes use it.
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                using (OleDbCommand cmd = new OleDbCommand(Sql, con))
                {
                    try
                    {
                        OpenClose(true, con);
                        cmd.ExecuteNonQuery();
                        OpenClose(false, con);
                    }
                    catch (OleDbException ex)
                    {
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// 执行sql 返回dataset
        /// </summary>
        /// <param name="Sql"></param>
        /// <returns></returns>
        private DataSet ExeCuteSql(string Sql)
        {
            // Fills a disconnected DataSet, so it stays usable after the connection is disposed;
            // the adapter opens and closes the connection itself. Callers read Tables[0]. A call
            // passing only SQL text binds to this overload, because C# prefers the normal form
            // over the params form.
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {

                    DataSet ds = new DataSet("ds");
                    da.Fill(ds);

                    return ds;
                }
            }
        }
        /// <summary>
        /// 带参数
        /// </summary>
        /// <param name="Sql"></param>
        /// <param name="Parameter"></param>
        private void ExeCuteSql(string Sql, params OleDbParameter[] Parameter)
        {
            // Runs a parameterized statement with no result, used for inserts, updates and
            // deletes.
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                using (OleDbCommand cmd = new OleDbCommand(Sql, con))
                {
                    // The statement runs only inside this branch, so a null array executes
                    // nothing.
                    if (Parameter != null)
                    {
                        foreach (OleDbParameter param in Parameter)
                        {
                            // An input parameter with a null Value would be sent with no value at
                            // all; DBNull.Value sends SQL NULL instead.
                            if ((param.Direction == ParameterDirection.InputOutput
                            ||
                            param.Direction == ParameterDirection.Input)
                            && (param.Value == null))
                            {
                                param.Value = DBNull.Value;
                            }
                            cmd.Parameters.Add(param);
                        }
                        try
                        {
                            OpenClose(true, con);
                            cmd.ExecuteNonQuery();
                            OpenClose(false, con);
                        }
                        catch (OleDbException ex)
                        {
                            con.Close();
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 将逗号分隔的id列表转换为参数
        /// </summary>
        private OleDbParameter[] ToIdParameters(string ids, out string names)
        {
            // Example: "3, 7,12" gives @id0=3, @id1=7, @id2=12 and names "@id0,@id1,@id2", ready
            // to put inside an in(...) list. An empty or non-numeric entry, including an empty
            // input string, throws FormatException before any SQL runs.
            string[] parts = ids.Split(',');
            OleDbParameter[] parameters = new OleDbParameter[parts.Length];
            string[] paramNames = new string[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                paramNames[i] = "@id" + i.ToString();
                parameters[i] = new OleDbParameter(paramNames[i], OleDbType.Integer);
                parameters[i].Value = Convert.ToInt32(parts[i].Trim());
            }
            // Names are numbered by position, so each is unique within one statement and follows
            // the order in which OLE DB binds the values.
            names = string.Join(",", paramNames);
            return parameters;
        }

        /// <summary>
        /// 带参数 返回dataset
        /// </summary>
        private DataSet FillDataSet(string Sql, params OleDbParameter[] Parameter)
        {
            // Parameterized counterpart of the DataSet executor; GetChildTable uses it to bind its
            // ParentID.
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {
                    da.SelectCommand.Parameters.AddRange(Parameter);
                    DataSet ds = new DataSet("ds");
                    da.Fill(ds);

                    return ds;
                }
            }
        }

        /// <summary>
        /// 打开与关闭数据库
        /// </summary>
        /// <param name="b"></param>
        private void OpenClose(bool b, OleDbConnection con)
        {
            // Opens only a closed connection and closes only an open one, so repeated calls do
            // nothing extra; other states such as Connecting or Broken are left unchanged.
            try
            {
                if (b)
                {
                    if (con.State == ConnectionState.Closed)
                    {
                        con.Open();
                    }
                }
                else
                {
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
            }
            catch (OleDbException ex)
            {
                throw ex;
            }
        }
    }
}
