using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galrofen.Tests
{
    [TestClass]
    public class SiteTests
    {
        // GetFile.aspx lists the rules read from GetFile, ten a page, and offers them all in the rule drop-down
        [TestMethod]
        public void GetFileListsRulesAndPagesThem()
        {
            Site.Sql("delete from GetFile");
            for (int i = 1; i <= 12; i++)
                Site.Sql("insert into GetFile (Name, SiteUrl, SaveForumID, SaveForumName, GetType, ContentPageUrlB) values (@p0, 'http://127.0.0.1/', 1, 'News', 1, 'False')", "Rule " + i.ToString("00"));

            Reply first = Site.Get("GetFile.aspx");
            Assert.AreEqual(200, first.Status, first.Body);
            StringAssert.Contains(first.Body, "<td>Rule 10</td>");
            Assert.IsFalse(first.Body.Contains("<td>Rule 11</td>"), "page 1 holds ten rules");
            StringAssert.Contains(first.Body, "当前1/2页");
            StringAssert.Contains(first.Body, ">Rule 12</option>");

            Reply second = Site.Get("GetFile.aspx?page=2");
            StringAssert.Contains(second.Body, "<td>Rule 12</td>");
            Assert.IsFalse(second.Body.Contains("<td>Rule 10</td>"), "page 2 holds the rest");
            StringAssert.Contains(second.Body, "当前2/2页");
        }

        [TestMethod]
        public void InstallSucceedPageOpens()
        {
            Reply reply = Site.Get("install/succeed.aspx");
            Assert.AreEqual(200, reply.Status);
            StringAssert.Contains(reply.Body, "安装成功");
        }

        // Without the admin cookie StartGet sends to the login page; with it the admin gets through
        [TestMethod]
        public void StartGetLetsOnlyTheAdminIn()
        {
            Reply stranger = Site.Get("StartGet.aspx");
            Assert.AreEqual(302, stranger.Status);
            StringAssert.Contains(stranger.Location, "admin/syslogin.aspx");

            Reply admin = Site.Get("StartGet.aspx", admin: true);
            Assert.AreEqual(200, admin.Status, admin.Location);
            StringAssert.Contains(admin.SetCookie, "dntadmin=");
        }
    }
}
