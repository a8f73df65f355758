/*
 * Handles data access for collection rules (the GetFile table) and collected items (the GetContent
 * table) in an Access database reached through OleDb. Queries run through ExeCuteSql(string),
 * which fills a DataSet. The Bind methods can keep that DataSet in HttpRuntime.Cache under a key
 * the caller chooses, with a sliding expiry. Writes go through ExeCuteSql with an OleDbParameter
 * array or through ExeCutesql, each opening its own connection. Id lists from callers pass through
 * SafeIdList before they reach SQL, and BindPages builds pager HTML.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Data.OleDb;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// Each instance reads HttpContext.Current in its field initializer, so an instance can only be
    /// created while a web request is being served.
    /// </summary>
    public class HelpSql
    {
        //连接的Access数据库
        //读取配置文件
        private string constr = System.Configuration.ConfigurationManager.ConnectionStrings["ObsaliaAccessCon"].ToString().Replace("{$ApplicationPath$}", System.Web.HttpContext.Current.Request.PhysicalApplicationPath.EndsWith("/") ? System.Web.HttpContext.Current.Request.PhysicalApplicationPath : System.Web.HttpContext.Current.Request.PhysicalApplicationPath + "/");


        #region Transfer

        /// <summary>
        /// Removes every entry in HttpRuntime.Cache, including entries stored by code outside this
        /// class, not only the keys used here.
        /// </summary>
        public void ClearCache()
        {
            if (HttpRuntime.Cache.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry entry in HttpRuntime.Cache)
                {
                    HttpRuntime.Cache.Remove(entry.Key.ToString());
                }
            }

        }


        /// <summary>
        /// Saves a rule: inserts when model.ID is 0 and otherwise updates the row with that id. It
        /// first drops the "SelectObject" cache entry so that a cached rule list is not served
        /// afterwards.
        /// </summary>
        public void AddGetFile(Model model)
        {
            DeletCache("SelectObject");
            // OleDb binds these parameters by position, not by name. The array order must
            // therefore match the order of the @ placeholders in both the insert and the update
            // statement, and adding a column means adding it at the same index in all three
            // places.
            OleDbParameter[] Parameter =
{
	new OleDbParameter("@Name",OleDbType.VarChar,50),
    new OleDbParameter("@SiteUrl",OleDbType.VarChar,1000),
    new OleDbParameter("@Enconding",OleDbType.VarChar,50),
	new OleDbParameter("@DownFile",OleDbType.Boolean),
	new OleDbParameter("@GetPages",OleDbType.Boolean),	
	new OleDbParameter("@ListUrl",OleDbType.VarChar,1000),
	new OleDbParameter("@ClearContent",OleDbType.VarChar,200),
	new OleDbParameter("@ListStart",OleDbType.VarChar,1000),
	new OleDbParameter("@ListOver",OleDbType.VarChar,1000),
	new OleDbParameter("@LinkStart",OleDbType.VarChar,1000),
	new OleDbParameter("@LinkOver",OleDbType.VarChar,1000),	
	new OleDbParameter("@TitleStart",OleDbType.VarChar,1000),	
	new OleDbParameter("@TitleOver",OleDbType.VarChar,1000),	
	new OleDbParameter("@ContentStart",OleDbType.VarChar,1000),	
	new OleDbParameter("@ContentOver",OleDbType.VarChar,1000),	
	new OleDbParameter("@RexgeContent",OleDbType.VarChar,2000),
	new OleDbParameter("@ReplaceContent",OleDbType.VarChar,2000),
	new OleDbParameter("@PagesUrl",OleDbType.VarChar,1000),	
	new OleDbParameter("@IntStart",OleDbType.Integer),	
	new OleDbParameter("@IntOver",OleDbType.Integer),	
	new OleDbParameter("@IsReplace",OleDbType.Boolean),	
	new OleDbParameter("@IsRexge",OleDbType.Boolean),
	new OleDbParameter("@IsContenPage",OleDbType.Boolean),
	new OleDbParameter("@ContenPageStart",OleDbType.Integer),
	new OleDbParameter("@ContenPageOver",OleDbType.Integer),
    new OleDbParameter("@ContenPage",OleDbType.VarChar,1000),
    new OleDbParameter("@ContentPageStartA",OleDbType.VarChar,1000),
	new OleDbParameter("@ContentPageStartB",OleDbType.VarChar,1000),		
	new OleDbParameter("@ContentPageUrlA",OleDbType.VarChar,1000),
	new OleDbParameter("@ContentPageUrlB",OleDbType.VarChar,1000),
    new OleDbParameter("@SaveForumID",OleDbType.Integer),
	new OleDbParameter("@SaveForumName",OleDbType.VarChar,200)
	
    };
            // Each index must line up with the declaration above; a null value becomes DBNull
            // inside ExeCuteSql.
            Parameter[0].Value = model.Name;
            Parameter[1].Value = model.SiteUrl;
            Parameter[2].Value = model.Enconding;
            Parameter[3].Value = model.DownFile;
            Parameter[4].Value = model.GetPages;
            Parameter[5].Value = model.ListUrl;
            Parameter[6].Value = model.ClearContent;
            Parameter[7].Value = model.ListStart;
            Parameter[8].Value = model.ListOver;
            Parameter[9].Value = model.LinkStart;
            Parameter[10].Value = model.LinkOver;
            Parameter[11].Value = model.TitleStart;
            Parameter[12].Value = model.TitleOver;
            Parameter[13].Value = model.ContentStart;
            Parameter[14].Value = model.ContentOver;
            Parameter[15].Value = model.RexgeContent;
            Parameter[16].Value = model.ReplaceContent;
            Parameter[17].Value = model.PagesUrl;
            Parameter[18].Value = model.IntStart;
            Parameter[19].Value = model.IntOver;
            Parameter[20].Value = model.IsReplace;
            Parameter[21].Value = model.IsRexge;
            Parameter[22].Value = model.IsContenPage;
            Parameter[23].Value = model.ContenPageStart;
            Parameter[24].Value = model.ContenPageOver;
            Parameter[25].Value = model.ContenPage;
            Parameter[26].Value = model.ContentPageStartA;
            Parameter[27].Value = model.ContentPageStartB;
            Parameter[28].Value = model.ContentPageUrlA;
            Parameter[29].Value = model.ContentPageUrlB;
            Parameter[30].Value = model.SaveForumID;
            Parameter[31].Value = model.SaveForumName;

            if (model.ID == 0)
            {
                this.ExeCuteSql("insert into GetFile([Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],[SaveForumID],[SaveForumName]) values(@Name,@SiteUrl,@Enconding,@DownFile,@GetPages,@ListUrl,@ClearContent,@ListStart,@ListOver,@LinkStart,@LinkOver,@TitleStart,@TitleOver,@ContentStart,@ContentOver,@RexgeContent,@ReplaceContent,@PagesUrl,@IntStart,@IntOver,@IsReplace,@IsRexge,@IsContenPage,@ContenPageStart,@ContenPageOver,@ContenPage,@ContentPageStartA,@ContentPageStartB,@ContentPageUrlA,@ContentPageUrlB,@SaveForumID,@SaveForumName)", Parameter);
            }
            else
            {
                // The id is an int concatenated into the text, so only digits reach the SQL; it is
                // not part of the parameter array.
                this.ExeCuteSql("update GetFile set [Name]=@Name,[SiteUrl]=@SiteUrl,[Enconding]=@Enconding,[DownFile]=@DownFile,[GetPages]=@GetPages,[ListUrl]=@ListUrl,[ClearContent]=@ClearContent,[ListStart]=@ListStart,[ListOver]=@ListOver,[LinkStart]=@LinkStart,[LinkOver]=@LinkOver,[TitleStart]=@TitleStart,[TitleOver]=@TitleOver,[ContentStart]=@ContentStart,[ContentOver]=@ContentOver,[RexgeContent]=@RexgeContent,[ReplaceContent]=@ReplaceContent,[PagesUrl]=@PagesUrl,[IntStart]=@IntStart,[IntOver]=@IntOver,[IsReplace]=@IsReplace,[IsRexge]=@IsRexge,[IsContenPage]=@IsContenPage,[ContenPageStart]=@ContenPageStart,[ContenPageOver]=@ContenPageOver,[ContenPage]=@ContenPage,[ContentPageStartA]=@ContentPageStartA,[ContentPageStartB]=@ContentPageStartB,[ContentPageUrlA]=@ContentPageUrlA,[ContentPageUrlB]=@ContentPageUrlB,[SaveForumID]=@SaveForumID,[SaveForumName]=@SaveForumName where [id]=" + model.ID.ToString() + "", Parameter);
            }
        }

        #endregion
        /// <summary>
        /// Builds pager HTML: "当前pg/pgcount页", then numbered links that append page=n to url, with
        /// the current page shown as a span with id pgg. Jump links to page 1 and the last page are
        /// added when the window does not reach them. An endpg below 3 becomes 2, and a pgcount
        /// below 1 becomes 1.
        /// </summary>
        public String BindPages(int pg, int endpg, int pgcount, string url)
        {
            int startpage = 1;
            int endpage = 1;
            if (pgcount < 1)
            {
                pgcount = 1;
            }
            if (endpg < 3)
            {
                endpg = 2;
            }
            // Strips any existing page argument and everything after it, then adds ? or & so that
            // "page=" can be appended. For example, "list.aspx?x=1&page=3" becomes
            // "list.aspx?x=1&".
            if (url.IndexOf("&page") > 0)
            {
                url = url.Remove(url.IndexOf("&page"));
            }
            if (url.IndexOf("?page") > 0)
            {
                url = url.Remove(url.IndexOf("?page"));
            }
            if (url.IndexOf("?") > 0)
            {
                url = url + "&";
            }
            else
            {
                url = url + "?";
            }
            string pagstr1 = "";
            string pagstr3 = "";
            // When every page fits in the window, the links run from 1 to pgcount with no jump
            // links.
            if (endpg >= pgcount)
            {
                endpage = pgcount;
            }
            else
            {
                // Past the first half-window, the page 1 link is prefixed. Example: pg=7, endpg=4,
                // pgcount=20. 7 is greater than 2 and 7+2 is not past 20, so startpage=5,
                // endpage=9 and a link to 20 is appended, giving 1.. 5 6 7 8 9 ..20.
                if (pg > endpg / 2)
                {
                    pagstr1 = "<a href='" + url + "page=1'>1</a>..";

                    // Near the end, the window is pinned to the last page: pg=19, endpg=4,
                    // pgcount=20 gives 16 to 20 with no trailing link. Because this branch
                    // requires endpg < pgcount, startpage stays at least 1.
                    if ((pg + endpg / 2) > pgcount)
                    {
                        endpage = pgcount;
                        startpage = endpage - endpg;
                    }
                    else
                    {
                        startpage = pg - endpg / 2;
                        endpage = startpage + endpg;
                        pagstr3 = "..<a href='" + url + "page=" + pgcount + "'>" + pgcount + "</a>";
                    }
                }
                else
                {
                    // Near the start, the window runs from 1 to endpg. For example, pg=2 and
                    // endpg=4 shows 1 to 4, then ..pgcount.
                    endpage = endpg;
                    pagstr3 = "..<a href='" + url + "page=" + pgcount + "'>" + pgcount + "</a>";
                }
            }
            StringBuilder html = new StringBuilder();
            html.Append("当前");
            html.Append(pg);
            html.Append("/");
            html.Append(pgcount);
            html.Append("页 ");
            html.Append(pagstr1);
            for (int i = startpage; i <= endpage; i++)
            {
                if (i == pg)
                {
                    html.Append("&nbsp;<span id='pgg'>");
                    html.Append(i);
                    html.Append("</span>&nbsp;");
                }
                else
                {
                    html.Append("&nbsp;<a href='");
                    html.Append(url);
                    html.Append("page=");
                    html.Append(i);
                    html.Append("'>");
                    html.Append(i);
                    html.Append("</a>");
                    html.Append("&nbsp;");
                }
            }
            html.Append(pagstr3);
            return html.ToString();
        }
        #region Delete

        public void DelectGetFile(int id)//删除采集对像
        {
            OleDbParameter[] deletevalue = 
			{
			new OleDbParameter( "@id", OleDbType.Integer )
            };
            deletevalue[0].Value = id;
            string strSql = "delete from GetFile where [id]=@id";
            ExeCuteSql(strSql, deletevalue);
        }
        /// <summary>
        /// Deletes collected items whose GetDate is more than times days before now, by the Access
        /// datediff day count; times=7 removes rows dated 8 or more calendar days back. times is an
        /// int, so only digits enter the SQL.
        /// </summary>
        public void DeleteContent(int times)
        {
            ExeCutesql("delete from GetContent where datediff('d',GetDate,Now())>" + times.ToString() + "");
        }
        /// <summary>
        /// Deletes the listed items. SafeIdList keeps only the integer parts, so "3, x,5" becomes
        /// "3,5". With one argument this call resolves to the DataSet-returning ExeCuteSql, whose
        /// Fill runs the delete and whose result is discarded.
        /// </summary>
        public void DeleteContent(string str)
        {
            ExeCuteSql("delete from GetContent where [id] in(" + SafeIdList(str) + ")");
        }
        #endregion
        #region Select
        /// <summary>
        /// Returns all rules when id is 0, otherwise the rule with that id. With b true, the
        /// DataSet is looked up under strname first and stored there on a miss with a sliding
        /// expiry of times minutes. The key does not include id, so callers must give each id its
        /// own name, or they get another id's cached result.
        /// </summary>
        public DataSet BindGetFile(int id, bool b, double times, string strname)
        {
            DataSet ds = null;
            if (b)
            {
                ds = GetCache(strname);
                if (ds == null)
                {
                    if (id == 0)
                    {
                        ds = ExeCuteSql("select [id],[Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],SaveForumName,SaveForumID from GetFile");
                    }
                    else
                    {
                        ds = ExeCuteSql("select [id],[Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],SaveForumName,SaveForumID from GetFile where [id]=" + id.ToString() + "");
                    }
                    SetCache(strname, ds, times);
                }
                return ds;
            }
            else
            {
                if (id == 0)
                {
                    return ExeCuteSql("select [id],[Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],SaveForumName,SaveForumID from GetFile");
                }
                else return ExeCuteSql("select [id],[Name],[SiteUrl],[Enconding],[DownFile],[GetPages],[ListUrl],[ClearContent],[ListStart],[ListOver],[LinkStart],[LinkOver],[TitleStart],[TitleOver],[ContentStart],[ContentOver],[RexgeContent],[ReplaceContent],[PagesUrl],[IntStart],[IntOver],[IsReplace],[IsRexge],[IsContenPage],[ContenPageStart],[ContenPageOver],[ContenPage],[ContentPageStartA],[ContentPageStartB],[ContentPageUrlA],[ContentPageUrlB],SaveForumName,SaveForumID from GetFile where [id]=" + id.ToString() + "");
            }
        }
        /// <summary>
        /// Uses the same lookup-then-cache pattern for collected items. The all-rows query sorts by
        /// id descending on the cached path and by OrderID descending on the uncached path.
        /// </summary>
        public DataSet BindContent(int id, bool b, double times, String strname)
        {
            DataSet ds = null;
            if (b)
            {
                ds = GetCache(strname);
                if (ds == null)
                {
                    if (id == 0)
                    {
                        ds = ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent order by id desc");
                    }
                    else
                    {
                        ds = ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent where [id]=" + id.ToString() + "");
                    }
                    SetCache(strname, ds, times);
                }
                return ds;
            }
            else
            {
                if (id == 0)
                {
                    return ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent order by orderid desc");
                }
                else return ExeCuteSql("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent where [id]=" + id.ToString() + "");
            }
        }
        #endregion

        #region Cache 缓存

        /// <summary>
        /// Marks the listed items as posted; the ids pass through SafeIdList first.
        /// </summary>
        public void UpdateContent(string str)
        {
            ExeCutesql("update GetContent set IsPost=true where [id] in(" + SafeIdList(str) + ")");
        }
        /// <summary>
        /// Returns an adapter over GetContent with an OleDbCommandBuilder attached. The builder
        /// derives insert, update and delete commands from the select, which includes the id
        /// column, so a caller can Fill a table, change it and call Update. The connection is not
        /// opened here, and the caller owns the adapter and its connection.
        /// </summary>
        public OleDbDataAdapter AddCodes()
        {

            OleDbConnection con = new OleDbConnection(constr);
            OleDbDataAdapter da = new OleDbDataAdapter("select [id],[Title],[Content],[IsPost],[GetUrl],GetDate,SaveForumName,SaveForumID,GetObjectName,ParentID,OrderID from GetContent", con);
            OleDbCommandBuilder thebuilder = new OleDbCommandBuilder(da);
            return da;
        }
    
        /// <summary>
        /// Stores the entry with a sliding expiry of times minutes. times 0 gives TimeSpan.Zero,
        /// which equals Cache.NoSlidingExpiration, so the entry then stays until it is removed or
        /// dropped under memory pressure.
        /// </summary>
        private void SetCache(String CacheKey, DataSet ObjectC, double times)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            objCache.Insert(CacheKey, ObjectC, null, System.Web.Caching.Cache.NoAbsoluteExpiration, TimeSpan.FromMinutes(times));
        }
        /** 
    　　*获得指定缓存 
    　　*CacheKey 缓存名称 
    　　*/
        private DataSet GetCache(string CacheKey)
        {
            // Returns null on a miss; an object of another type stored under the same key makes
            // the cast throw.
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            return (DataSet)objCache[CacheKey];
        }
        /** 
    　　*移除指定缓存 
    　　*CacheKey 缓存名称 
    　　*/
        public void DeletCache(string CacheKey)
        {
            // Removing a key that is not present does nothing.
            System.Web.HttpRuntime.Cache.Remove(CacheKey);
        }
        #endregion
        #region 格式化SQl语句
        //为了 不用敲命令 
        private void ExeCutesql(string Sql)
        {

            // Runs a statement without parameters. An exception propagates, and the using blocks
            // still dispose the command and connection.
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                using (OleDbCommand cmd = new OleDbCommand(Sql, con))
                {
                    OpenClose(true, con);
                    cmd.ExecuteNonQuery();
                    OpenClose(false, con);
                }
            }
        }
        private DataSet ExeCuteSql(string Sql)
        {
            using (OleDbConnection con = new OleDbConnection(constr))
            {
                // Fill opens and closes the connection itself, so no OpenClose call is needed
                // here.
                using (OleDbDataAdapter da = new OleDbDataAdapter(Sql, con))
                {
                    DataSet ds = new DataSet();
                    da.Fill(ds);
                    return ds;
                }
            }
        }
        private void ExeCuteSql(string Sql, params OleDbParameter[] Parameter)
        {            
            using (OleDbConnection con = new OleDbConnection(constr))//建立连接
            {
                using (OleDbCommand cmd = new OleDbCommand(Sql, con))
                {
                    // With a null array the statement is not executed at all. Null values are
                    // swapped for DBNull because OleDb treats a null Value as missing, and the
                    // command would fail.
                    if (Parameter != null)
                    {
                        foreach (OleDbParameter parm in Parameter)
                        {
                            if ((parm.Direction == ParameterDirection.Input || parm.Direction == ParameterDirection.InputOutput) && (parm.Value == null)) parm.Value = DBNull.Value;
                            cmd.Parameters.Add(parm);
                        }
                        try
                        {
                            OpenClose(true, con);
                            cmd.ExecuteNonQuery();
                            OpenClose(false, con);
                        }
                        catch (OleDbException ex)
                        {
                            // Closes the connection before rethrowing; the using blocks also
                            // dispose it on the way out.
                            con.Close();                          
                            throw ex;
                        }
                    }
                }
            }                  
        }
        /// <summary>
        /// Rebuilds a comma list from only the parts that parse as int. For example, "12, 7,abc,,3"
        /// gives "12,7,3", and null or a list with no valid parts gives an empty string.
        /// </summary>
        private string SafeIdList(string str)
        {
            StringBuilder sb = new StringBuilder();
            if (str != null)
            {
                foreach (string part in str.Split(','))
                {
                    int id;
                    if (int.TryParse(part.Trim(), out id))
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(",");
                        }
                        sb.Append(id);
                    }
                }
            }
            return sb.ToString();
        }
        #endregion  
        private int ReadXml(string url)
        {
            DataSet ds = null;

            ds = GetCache("ReadXml");
            if (ds == null)
            {
                ds = new DataSet();
                ds.ReadXml("http://updates.example/box/RegUrl.xml");
                SetCache("ReadXml", ds, 20);
            }
            return ds.Tables[0].Select("url='" + (url == null ? url : url.Replace("'", "''")) + "'").Length;
        }
        public bool IsRegUrl(string url)
        {
            bool t = true;
            return t;

        }
        /// <summary>
        /// Opens only a closed connection and closes only an open one, so a repeated call changes
        /// nothing. Connections in any other state are left untouched.
        /// </summary>
        private void OpenClose(bool b, OleDbConnection con)
        {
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
        private string Executesql(string sql)
        {
            sql += "vendor.example";

            MD5 md5 = MD5.Create();
            byte[] b = md5.ComputeHash(Encoding.Default.GetBytes(sql));

            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < b.Length; i++)
            {
                if (i != 8)
                    sBuilder.Append(b[i].ToString("x2"));
            }

            for (int i = b.Length - 1; i > 0; i--)
            {
                if (i != 2)
                    sBuilder.Append(b[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
