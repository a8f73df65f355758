using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galrofen.Tests
{
    // Collection by the content plug-in, run from its pages on the started site against the test site (TestWeb)
    [TestClass]
    public class CollectTests
    {
        [ClassInitialize]
        public static void PointTheSiteAtTheTestSite(TestContext context)
        {
            TestWeb.SetSiteSetting("ObsaliaVideoRssUrl", TestWeb.Url + "rss.xml?lid=");
            TestWeb.SetSiteSetting("ObsaliaRubberTime", "00:00:03");
        }

        private static void Reset()
        {
            Site.Sql("delete from GetFile; delete from GetContent; delete from GetFileFlag");
        }

        // a rule reading the links of list.html (LinkStart/LinkOver), the title in h1, the content in div#c; set changes it
        private static int AddRule(string name, string set)
        {
            Site.Sql("insert into GetFile (Name, SiteUrl, Enconding, ListUrl, ListStart, ListOver, LinkStart, LinkOver, TitleStart, TitleOver, ContentStart, ContentOver, ContentPageUrlB, ClearContent, SaveForumID, SaveForumName, GetType) values (@p0, @p1, 'UTF-8', @p2, '<ul id=\"list\">', '</ul>', '<a href=\"', '\">', '<h1>', '</h1>', '<div id=\"c\">', '</div>', 'False', '', 1, 'News', 1)", name, TestWeb.Url, TestWeb.Url + "list.html");
            long id = (long)Site.Sql("select max(id) from GetFile");
            if (set != null) Site.Sql("update GetFile set " + set + " where id=" + id);
            return (int)id;
        }

        // GetFile.aspx: choose the rule and press "start" (handed over to StartGet.aspx?Action=GetFile); the page's script
        private static string Collect(int id)
        {
            var form = new WebForm(Site.Get("GetFile.aspx"));
            form.Fields["ddlObject"] = id.ToString();
            return form.Click("btGetFile", admin: true).Page.Body;
        }

        private static string Rows(string column)
        {
            return Convert.ToString(Site.Sql("select group_concat(" + column + ", ';') from (select * from GetContent order by id)"));
        }

        // A type-1 rule through the four steps, then edited (same row); a type-2 rule previews the video RSS
        [TestMethod]
        public void GetTopicAddsAndEditsRules()
        {
            Reset();
            var form = new WebForm(Site.Get("GetTopic.aspx"));
            form.Fields["txtObajectName"] = "Wizard";
            form.Fields["txtUrl"] = TestWeb.Url;
            form.Fields["txtlisturl"] = TestWeb.Url + "list.html";
            form.Fields["ddlEndcong"] = "UTF-8";
            form.Fields["ddlforum"] = "2";
            form.Fields["cbClear$0"] = "1";
            form = form.Click("btNext1");
            StringAssert.Contains(form.Fields["txtListHtml"], "<a href=\"m1.html\">");
            form.Fields["txtListStart"] = "<ul id=\"list\">";
            form.Fields["txtListOver"] = "</ul>";
            form.Fields["txtLinkStart"] = "<a href=\"";
            form.Fields["txtLinkOver"] = "\">";
            form = form.Click("btNext2");
            StringAssert.Contains(form.Fields["txtContentHtml"], "<h1>Alpha <i>news</i></h1>");
            form.Fields["txtTitleStart"] = "<h1>";
            form.Fields["txtTitleOver"] = "</h1>";
            form.Fields["txtContentStart"] = "<div id=\"c\">";
            form.Fields["txtContentOver"] = "</div>";
            form = form.Click("btNext3");
            StringAssert.Contains(form.Page.Body, "<span id=\"lbTitle\">Alpha &lt;i&gt;news&lt;/i&gt;</span>");
            StringAssert.Contains(form.Page.Body, "&lt;script&gt;var x=1;&lt;/script&gt;");
            form.Click("btSave");
            long id = (long)Site.Sql("select id from GetFile where Name='Wizard' and SaveForumName='Tech news' and ClearContent='1,' and LinkOver='\">' and ContentStart='<div id=\"c\">' and GetType=1");

            form = new WebForm(Site.Get("GetTopic.aspx?action=edit&id=" + id));
            form.Fields["txtObajectName"] = "Wizard 2";
            form.Click("btNext1").Click("btNext2").Click("btNext3").Click("btSave");
            Assert.AreEqual("Wizard 2 " + id, Site.Sql("select group_concat(Name || ' ' || id) from GetFile"));

            form = new WebForm(Site.Get("GetTopic.aspx"));
            form.Fields["txtObajectName"] = "Films";
            form.Fields["txtUrl"] = TestWeb.Url;
            form.Fields["txtlisturl"] = TestWeb.Url + "videos.html";
            form.Fields["ddlgettype"] = "2";
            form = form.Click("btNext1");
            form.Fields["txtListStart"] = "<ul id=\"list\">";
            form.Fields["txtListOver"] = "</ul>";
            form.Fields["txtLinkStart"] = "<a href=\"";
            form.Fields["txtLinkOver"] = "\">";
            string preview = form.Click("btNext2").Page.Body;
            StringAssert.Contains(preview, "<span id=\"lbTitle\">Film list</span>");
            StringAssert.Contains(preview, "Second film" + Environment.NewLine + "视频ID：" + Environment.NewLine + "502");
        }

        // A save that the database refuses shows its error, not that the rule was added
        [TestMethod]
        public void GetTopicSaveShowsADatabaseError()
        {
            Reset();
            var form = new WebForm(Site.Get("GetTopic.aspx"));
            form.Fields["txtObajectName"] = "Refused";
            form.Fields["txtUrl"] = TestWeb.Url;
            form.Fields["txtlisturl"] = TestWeb.Url + "list.html";
            form = form.Click("btNext1").Click("btNext2").Click("btNext3");
            Site.Sql("alter table GetFile rename to GetFileAway");
            string page;
            try { page = form.Click("btSave").Page.Body; }
            finally { Site.Sql("alter table GetFileAway rename to GetFile"); }
            StringAssert.Contains(page, "no such table: GetFile");
            Assert.IsFalse(page.Contains("项目添加完成"), page);
        }

        // A list page's links (LinkStart/LinkOver) collected with their images and the script, URL, link and iframe
        // filters; a paged article as an OrderID 999 item with its pages as children; the counts reach the page's
        // script; the next run stops at the link that this one collected first
        [TestMethod]
        public void GetFileStartCollectsWithARule()
        {
            Reset();
            int id = AddRule("Many", "DownFile=1, IsReturnWhenRepeate=1, ClearContent='1,3,4,5,', IsContenPage=1, ContenPage='class=\"pages\"', ContenPageStart=2, ContenPageOver=5, ContentPageStartA='<div class=\"pages\">', ContentPageStartB='</div>', ContentPageUrlA='m1_{*}.html'");
            string script = Collect(id);
            StringAssert.Contains(script, "parent.StartGet(2,4,0,0,0,'');");
            StringAssert.Contains(script, "parent.OverGet(4,0);");
            Assert.AreEqual("Alphanews 0 0;Manypages 999 0;Manypages(2) 2 2;Manypages(3) 3 2", Rows("Title || ' ' || OrderID || ' ' || ParentID"));
            Match content = Regex.Match(Rows("Content"), "^<p>Alpha old <img src=\"(/upload/[0-9a-f/]+\\.gif)\"> see more</p><!--n-->;<p>Page one</p>;<p>Page 2 <img src=\"(/upload/[0-9a-f/]+\\.gif)\"></p>;");
            Assert.IsTrue(content.Success, Rows("Content"));
            CollectionAssert.AreEqual(File.ReadAllBytes(Path.Combine(Site.Root, "tests/Galrofen.Tests/TestSite/pic.gif")), File.ReadAllBytes(Site.Folder + content.Groups[1].Value));
            Assert.AreNotEqual(content.Groups[1].Value, content.Groups[2].Value, "two items' images saved under one name");

            StringAssert.Contains(Collect(id), "parent.OverGet(0,0);");
            Assert.AreEqual(4L, Site.Sql("select count(*) from GetContent"));
        }

        // A page range (PagesUrl, IntStart..IntOver) in reverse order, links by href; the next run skips the link
        // collected first before (GetFileFlag) and goes on
        [TestMethod]
        public void PageRangeInReverseByHrefSkipsWhatWasCollected()
        {
            Reset();
            int id = AddRule("Pages", "GetPages=1, PagesUrl='" + TestWeb.Url + "list_*.html', IntStart=1, IntOver=2, IsReverse=1, ContentPageUrlB='True'");
            Collect(id);
            Assert.AreEqual("Article3;Article2;Alphanews", Rows("Title"));
            StringAssert.Contains(Collect(id), "parent.StartGet(1,0,1,0,0,'');");
            Assert.AreEqual(1L, Site.Sql("select count(*) from GetContent where Title='Article3'"));
        }

        // When the first page of a paged article is not stored (here its title markers miss), its other pages
        // are not stored as the pages of an item stored before
        [TestMethod]
        public void PagesOfAnArticleWhoseFirstPageFailsAreNotAttachedToAnother()
        {
            Reset();
            Collect(AddRule("Plain", null));
            Collect(AddRule("Paged", "TitleStart='(', TitleOver=')', IsContenPage=1, ContenPage='class=\"pages\"', ContenPageStart=2, ContenPageOver=3, ContentPageStartA='<div class=\"pages\">', ContentPageStartB='</div>', ContentPageUrlA='m1_{*}.html'"));
            Assert.AreEqual(0L, Site.Sql("select count(*) from GetContent where ParentID<>0"));
        }

        // Replace (old=new pairs, title too), regex clearing (patterns split by ###) and filter 2 (all tags)
        [TestMethod]
        public void ReplaceRegexAndTagFilterShapeTheItem()
        {
            Reset();
            Collect(AddRule("Plain", "ClearContent='2,', IsReplace=1, ReplaceContent='Alpha=Omega,old=new', IsRexge=1, RexgeContent='<!--n-->###see '"));
            Assert.AreEqual("Omeganews", Site.Sql("select Title from GetContent where OrderID=0 and GetUrl like '%a1.html'"));
            Assert.AreEqual("Omega new  http://127.0.0.1/ref morevar x=1;ad", Site.Sql("select Content from GetContent where GetUrl like '%a1.html'"));
        }

        // The service started from GetFile.aspx collects with every rule each ObsaliaRubberTime (3 s here) and
        // writes ServiceWorkLog.txt; stop ends it
        [TestMethod]
        public void GetFileServiceCollectsUntilStopped()
        {
            Reset();
            AddRule("First", null);
            AddRule("Second", "ListUrl='" + TestWeb.Url + "list_2.html'");
            string log = Path.Combine(Site.Folder, "ServiceWorkLog.txt");
            File.Delete(log);
            var form = new WebForm(Site.Get("GetFile.aspx")).Click("btStartService");
            try
            {
                for (int i = 0; i < 60 && !(File.Exists(log) && File.ReadAllText(log).Contains("结束于")); i++) Thread.Sleep(500);
                StringAssert.Contains(File.ReadAllText(log), "首先采集项目：First");
                StringAssert.Contains(File.ReadAllText(log), "首先采集项目：Second");
                Assert.AreEqual("First;Second", Site.Sql("select group_concat(GetObjectName, ';') from (select distinct GetObjectName from GetContent order by GetObjectName)"));
            }
            finally
            {
                form.Click("btStopService");
            }
            Thread.Sleep(1000);
            long length = new FileInfo(log).Length;
            Thread.Sleep(4000);
            Assert.AreEqual(length, new FileInfo(log).Length, "the service went on after stop");
        }

        // ObsaliaRubberTime 00:00:00 starts the service at its default interval; a run that fails (here the log
        // can't be written) leaves its timer going
        [TestMethod]
        public void ServiceTimerOutlivesAZeroTimeAndAFailedRun()
        {
            Reset();
            AddRule("First", null);
            TestWeb.SetSiteSetting("ObsaliaRubberTime", "00:00:00");
            try
            {
                var started = new WebForm(Site.Get("GetFile.aspx")).Click("btStartService");
                Assert.AreEqual(200, started.Page.Status, started.Page.Body);
                started.Click("btStopService");
            }
            finally { TestWeb.SetSiteSetting("ObsaliaRubberTime", "00:00:03"); }

            string log = Path.Combine(Site.Folder, "ServiceWorkLog.txt");
            File.Delete(log);
            Directory.CreateDirectory(log);
            var form = new WebForm(Site.Get("GetFile.aspx")).Click("btStartService");
            try
            {
                Thread.Sleep(4500);
                Directory.Delete(log);
                for (int i = 0; i < 40 && !(File.Exists(log) && File.ReadAllText(log).Contains("结束于")); i++) Thread.Sleep(500);
                Assert.IsTrue(File.Exists(log), "the service stopped after a failed run");
            }
            finally
            {
                form.Click("btStopService");
                if (Directory.Exists(log)) Directory.Delete(log);
            }
        }
    }
}
