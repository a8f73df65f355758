using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galrofen.Tests
{
    using Galrofen.Plugin.RemoteRubber.Content;

    // Rules the content pages rest on, through HelpSql in the test process (on the Obsalia database that DatabaseSetup
    // deploys, App.config's ObsaliaAccessCon): its Access SQL as the Access stand-in runs it, and its page links
    [TestClass]
    public class ContentRuleTests
    {
        // DeleteContent(7): datediff('d', GetDate, Now()) > 7 counts calendar days, as Access does, on dates as InsertFile writes them
        [TestMethod]
        public void DeleteContentCountsCalendarDays()
        {
            HelpSql help = new HelpSql();
            help.DeleteContent();
            DateTime[] dates = { DateTime.Now, DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-7).AddSeconds(-1), DateTime.Today.AddDays(-30) };
            foreach (DateTime date in dates)
            {
                int id = help.GetNewId();
                help.InsertFile(new ContentModel { id = id, Title = "T" + id, Content = "C", GetDate = date, GetObjectName = "R" });
            }
            help.DeleteContent(7);
            DataTable left = help.BindContent(0, false, 0, 0, "").Tables[0];
            Assert.AreEqual("1,2", string.Join(",", left.Rows.Cast<DataRow>().Select(r => r["id"])));
        }

        // BindGetFile's pages of the rules that a filter keeps: page 2 goes on where page 1 ended
        [TestMethod]
        public void BindGetFilePagesFilteredRules()
        {
            HelpSql help = new HelpSql();
            foreach (DataRow rule in help.BindGetFile(0, false, 0, 0, "").Tables[0].Rows) help.DelectGetFile(Convert.ToInt32(rule["id"]));
            for (int i = 1; i <= 6; i++) help.AddGetFile(new Model { Name = "R" + i, GetType = 2 - i % 2 });
            Func<int, string> page = pg => string.Join(",", help.BindGetFile(0, true, 2, pg, "GetType=1").Tables[0].Rows.Cast<DataRow>().Select(r => r["Name"]));
            Assert.AreEqual("R5,R3", page(1));
            Assert.AreEqual("R1", page(2));
        }

        // BindPages: page links, at most endpg + 1 around the current page, with the first / last page beyond them;
        // the page parameter of the URL is dropped
        [TestMethod]
        public void BindPagesLinksAWindowOfPages()
        {
            HelpSql help = new HelpSql();
            // the links in short: [current], other pages by number
            Func<string, string> links = html => Regex.Replace(Regex.Replace(html.Replace("&nbsp;", " "), "<a href='/I.aspx\\?s=1&page=(\\d+)'>\\d+</a>", "$1"), "<span id='pgg'>(\\d+)</span>", "[$1]");
            Assert.AreEqual("当前2/3页  1  [2]  3 ", links(help.BindPages(2, 8, 3, "/I.aspx?s=1&page=5")));
            Assert.AreEqual("当前1/1页  [1] ", links(help.BindPages(1, 8, 0, "/I.aspx?s=1")));
            Assert.AreEqual("当前3/20页  1  2  [3]  4  5  6  7  8 ..20", links(help.BindPages(3, 8, 20, "/I.aspx?s=1")));
            Assert.AreEqual("当前10/20页 1.. 6  7  8  9  [10]  11  12  13  14 ..20", links(help.BindPages(10, 8, 20, "/I.aspx?s=1")));
            Assert.AreEqual("当前18/20页 1.. 12  13  14  15  16  17  [18]  19  20 ", links(help.BindPages(18, 8, 20, "/I.aspx?s=1&page=18")));
            StringAssert.StartsWith(help.BindPages(1, 8, 2, "/I.aspx?page=1"), "当前1/2页 &nbsp;<span id='pgg'>1</span>&nbsp;&nbsp;<a href='/I.aspx?page=2'>");
        }
    }
}
