using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galrofen.Tests
{
    // The content plug-in's item and rule pages on the started site, as the admin runs them in a browser
    [TestClass]
    public class ContentPageTests
    {
        // one collected item: "Item N" / "Body N"; OrderID 999 is the first of several pages, the others its children
        private static void Item(int id, int daysAgo = 0, bool posted = false, int forum = 1, string rule = "Rule A", int parent = 0, int order = 0)
        {
            Site.Sql("insert into GetContent values (@p0, 'Item ' || @p0, 'Body ' || @p0, @p1, 'http://127.0.0.1/' || @p0, datetime('now', 'localtime', @p2), 'Forum ' || @p3, @p3, @p4, @p5, @p6)",
                id, posted, "-" + daysAgo + " days", forum, rule, parent, order);
        }

        // items 1..12 (3, 6, 9, 12 posted; even ones in forum 2; 1-6 of "Rule A") and 13 with its pages 14 and 15
        private static void SeedItems()
        {
            Site.Sql("delete from GetContent");
            for (int id = 1; id <= 12; id++)
                Item(id, posted: id % 3 == 0, forum: 2 - id % 2, rule: id <= 6 ? "Rule A" : "Rule B");
            Item(13, order: 999, rule: "Rule B");
            Item(14, parent: 13, order: 2, rule: "Rule B");
            Item(15, parent: 13, order: 3, rule: "Rule B");
        }

        // ids of the items an InfoContent.aspx page lists, in order
        private static string Listed(Reply page)
        {
            Assert.AreEqual(200, page.Status, page.Body);
            return string.Join(",", Regex.Matches(page.Body, "name=\"cbid\" value=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        private static string Ids()
        {
            return Convert.ToString(Site.Sql("select group_concat(id) from (select id from GetContent order by id)"));
        }

        private static Reply ContentSet(string form)
        {
            Reply reply = Site.Post("StartGet.aspx?Action=ContentSet", form, admin: true);
            Assert.AreEqual("<script type=\"text/javascript\">parent.showpupmsg();</script>", reply.Body);
            return reply;
        }

        // First pages and pages (the last partial one too), the filters save=true|false|object|forum, num
        [TestMethod]
        public void InfoContentFiltersAndPagesItems()
        {
            SeedItems();
            Reply first = Site.Get("InfoContent.aspx?num=5");
            Assert.AreEqual("13,12,11,10,9", Listed(first));
            StringAssert.Contains(first.Body, "当前1/3页");
            StringAssert.Contains(first.Body, "num=5&page=3'>3</a>");
            Assert.AreEqual("8,7,6,5,4", Listed(Site.Get("InfoContent.aspx?num=5&page=2")));
            Reply last = Site.Get("InfoContent.aspx?num=5&page=3");
            Assert.AreEqual("3,2,1", Listed(last));
            StringAssert.Contains(last.Body, "当前3/3页");
            Assert.AreEqual("13,12,11,10,9,8,7,6,5,4,3,2,1", Listed(Site.Get("InfoContent.aspx")));

            Assert.AreEqual("12,9,6,3", Listed(Site.Get("InfoContent.aspx?save=true")));
            Reply unposted = Site.Get("InfoContent.aspx?save=false&num=3&page=2");
            Assert.AreEqual("8,7,5", Listed(unposted));
            StringAssert.Contains(unposted.Body, "当前2/3页");
            Assert.AreEqual("6,5,4,3,2,1", Listed(Site.Get("InfoContent.aspx?save=object&name=Rule+A")));
            Assert.AreEqual("12,10,8,6,4,2", Listed(Site.Get("InfoContent.aspx?save=forum&id=2")));
        }

        // A plain item shows its content, its markup as text; a multi-page one its first page under a heading
        [TestMethod]
        public void GetContentShowsOneItem()
        {
            SeedItems();
            Assert.AreEqual("Body 2", Site.Get("StartGet.aspx?Action=GetContent&id=2", admin: true).Body);
            Site.Sql("update GetContent set Content='<p>Body 3</p><script>var x=1;</script>' where id=3");
            Assert.AreEqual("&lt;p&gt;Body 3&lt;/p&gt;&lt;script&gt;var x=1;&lt;/script&gt;", Site.Get("StartGet.aspx?Action=GetContent&id=3", admin: true).Body);
            Assert.AreEqual("<h2 style='color:red'>拥有多页内容：</h2><br />Body 13", Site.Get("StartGet.aspx?Action=GetContent&id=13", admin: true).Body);
        }

        // ddlSave 1: each ticked item becomes a topic in its forum (ddlforum 0), a multi-page item's pages its replies;
        // the items then show as posted
        [TestMethod]
        public void ContentSetPostsTickedItemsToTheForum()
        {
            SeedItems();
            string log = Path.Combine(Site.Folder, "App_Data", "ForumPosts.log");
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            ContentSet("cbid=13&cbid=2&ddlSave=1&ddlforum=0&txtusername=admin&txtuserid=1");

            string[] lines = File.ReadAllLines(log).Skip(before).ToArray();
            Assert.AreEqual(6, lines.Length, string.Join("\n", lines));
            string tid = lines[0].Split('\t')[1], pid = lines[1].Split('\t')[1], tid2 = lines[4].Split('\t')[1];
            string[] expected =
            {
                "TOPIC\t" + tid + "\t1\t1\tadmin\tItem 13",
                "POST\t" + pid + "\t" + tid + "\t1\t0\t0\t1\tadmin\tItem 13\tBody 13",
                "POST\t" + (int.Parse(pid) + 1) + "\t" + tid + "\t1\t" + pid + "\t1\t1\tadmin\tItem 14\tBody 14",
                "POST\t" + (int.Parse(pid) + 2) + "\t" + tid + "\t1\t" + pid + "\t1\t1\tadmin\tItem 15\tBody 15",
                "TOPIC\t" + tid2 + "\t2\t1\tadmin\tItem 2",
                "POST\t" + (int.Parse(pid) + 3) + "\t" + tid2 + "\t2\t0\t0\t1\tadmin\tItem 2\tBody 2"
            };
            CollectionAssert.AreEqual(expected, lines);
            Assert.AreEqual("13,12,9,6,3,2", Listed(Site.Get("InfoContent.aspx?save=true")));
        }

        // ddlSave 0 does nothing, 2 deletes the ticked items with their pages, 4 / 3 those older than 30 / 7 days, 5 all
        [TestMethod]
        public void ContentSetDeletesItems()
        {
            Site.Sql("delete from GetContent");
            Item(1, 40); Item(2, 20); Item(3, 10); Item(4, 3); Item(5); Item(6, order: 999); Item(7, parent: 6, order: 2);
            ContentSet("ddlSave=0&cbid=1");
            Assert.AreEqual("1,2,3,4,5,6,7", Ids());
            ContentSet("ddlSave=2&cbid=6&cbid=5");
            Assert.AreEqual("1,2,3,4", Ids());
            ContentSet("ddlSave=4");
            Assert.AreEqual("2,3,4", Ids());
            ContentSet("ddlSave=3");
            Assert.AreEqual("4", Ids());
            ContentSet("ddlSave=5");
            Assert.AreEqual("", Ids());
        }

        // a rule with every column set (text "<column> value", Yes/No fields true, numbers 2)
        private static long Rule()
        {
            string columns = (string)Site.Sql("select group_concat(name) from pragma_table_info('GetFile') where name <> 'id'");
            string values = (string)Site.Sql("select group_concat(case when type like 'varchar%' then quote(name || ' value') when type = 'bit' then '1' else '2' end) from pragma_table_info('GetFile') where name <> 'id'");
            Site.Sql("insert into GetFile (" + columns + ") values (" + values + ")");
            return (long)Site.Sql("select max(id) from GetFile");
        }

        [TestMethod]
        public void DelObjectDeletesTheRule()
        {
            long id = Rule(), other = Rule();
            Reply reply = Site.Get("StartGet.aspx?Action=DelObject&id=" + id, admin: true);
            Assert.AreEqual("<script type=\"text/javascript\">parent.RtPage();</script>", reply.Body);
            Assert.AreEqual(0L, Site.Sql("select count(*) from GetFile where id = @p0", id));
            Assert.AreEqual(1L, Site.Sql("select count(*) from GetFile where id = @p0", other));
        }

        // The clone is a new row holding the same rule in every column
        [TestMethod]
        public void GhostObjectClonesTheRule()
        {
            long id = Rule();
            Reply reply = Site.Get("StartGet.aspx?Action=GhostObject&id=" + id, admin: true);
            Assert.AreEqual("<script type=\"text/javascript\">parent.RtPage();</script>", reply.Body);
            long clone = (long)Site.Sql("select max(id) from GetFile");
            Assert.AreNotEqual(id, clone);
            string row = "select " + Site.Sql("select group_concat('quote(' || name || ')', ' || ''|'' || ') from pragma_table_info('GetFile') where name <> 'id'") + " from GetFile where id = @p0";
            Assert.AreEqual(Site.Sql(row, id), Site.Sql(row, clone));
        }

        [TestMethod]
        public void UserNameGivesTheUsersId()
        {
            Assert.AreEqual("1", Site.Get("StartGet.aspx?Action=UserName&user=admin", admin: true).Body);
            Assert.AreEqual("", Site.Get("StartGet.aspx?Action=UserName&user=nobody", admin: true).Body);
        }
    }
}
