/*
 * Checks the BLL classes of the fourteen shop tables against Shop.db, pointing
 * AbstractDatabase.ConnectionString at that file before each test. RoundTrip drives any BLL
 * through dynamic dispatch and builds models and typed lists of the matching Model type by
 * reflection, so one sequence of add, read, update, list, page and delete covers every class and
 * must end with the row count it started with. The other tests check paging arithmetic, a string
 * key that holds a quote, and that a missing key gives false or null and changes no rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Galrofen.Common;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Mono.Data.Sqlite;

namespace Galrofen.Tests
{
    // BLL over DAL, Model and the SQLite factory, on Shop.db that DatabaseSetup deployed (Shop.sql + ShopSeed.sql).
    [TestClass]
    public class BllTests
    {
        /// <summary>
        /// Resolved against the test assembly's folder, the same base the deployment stub uses when
        /// it creates the database files.
        /// </summary>
        private static readonly string ShopDb = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shop.db");

        [TestInitialize]
        public void UseShopDb()
        {
            // The connection string is static, so it is set again before each test in case
            // anything else in the run changed it.
            AbstractDatabase.ConnectionString = ShopDb;
        }

        // Before the run the shop schema was deployed and its seed rows generated
        [TestMethod]
        public void DatabaseSetupDeploysShopSchemaAndSeed()
        {
            using (var conn = new SqliteConnection(ShopDb))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select count(*) from sqlite_master where type = 'table' and name in ('Accounts_Users', 'BanMianGG', 'CaiWu', "
                    + "'DingDan', 'DingDanP', 'GongGao', 'JiBie', 'KuanShi', 'LastView', 'NoteBook', 'ShangPing', 'Users', 'help', 'payinfo')";
                // SQLite returns count(*) as a long, so the expected values are long literals; 14
                // is one for each table name in the list.
                Assert.AreEqual(14L, cmd.ExecuteScalar());
                cmd.CommandText = "select count(*) from KuanShi where ID <= 7";
                // These are the seven KuanShi rows that PagedListCountsRoundsUpAndOrders pages
                // through.
                Assert.AreEqual(7L, cmd.ExecuteScalar());
            }
        }

        // Add (one / list), get, update (one / list), exists, count, list with where and order, page, delete (one / list)
        [TestMethod]
        public void RoundTripThroughEachBllClass()
        {
            RoundTrip(new BLL.Accounts_Users(), "UserID");
            RoundTrip(new BLL.BanMianGG(), "ID");
            RoundTrip(new BLL.CaiWu(), "Id");
            RoundTrip(new BLL.DingDan(), "Id");
            RoundTrip(new BLL.DingDanP(), "id");
            RoundTrip(new BLL.GongGao(), "Id");
            RoundTrip(new BLL.JiBie(), "Id");
            RoundTrip(new BLL.KuanShi(), "ID");
            RoundTrip(new BLL.LastView(), "ID");
            RoundTrip(new BLL.NoteBook(), "Id");
            RoundTrip(new BLL.ShangPing(), "ID");
            RoundTrip(new BLL.Users(), "Uid");
            RoundTrip(new BLL.help(), "Id");
            RoundTrip(new BLL.payinfo(), "id");
        }

        /// <summary>
        /// key is the model's key property name and is also used as the column name in the where
        /// and order clauses below.
        /// </summary>
        private static void RoundTrip(dynamic bll, string key)
        {
            string name = bll.GetType().Name;
            // The Model types are looked up in the BLL assembly, in the Model namespace, under the
            // same name as the BLL class.
            Type type = Type.GetType("Model." + name + ", BLL");
            int before = bll.GetCount();
            // Add's return value is the key of the new row, and every later check is made against
            // it.
            object k1 = bll.Add((dynamic)NewModel(type, key, "rt1"));
            IList added = NewList(type);
            added.Add(NewModel(type, key, "rt2"));
            added.Add(NewModel(type, key, "rt3"));
            bll.Add((dynamic)added);
            Assert.AreEqual(before + 3, (int)bll.GetCount(), name);

            object model = bll.GetModel((dynamic)k1);
            Assert.AreEqual(k1, KeyOf(model, key), name);
            Assert.IsTrue(bll.Update((dynamic)model), name);
            IList updates = NewList(type);
            updates.Add(model);
            bll.Update((dynamic)updates);
            Assert.IsTrue(bll.Exists((dynamic)k1), name);

            // The rows with key >= k1 must be exactly the three just added, so a descending list
            // ends with k1; for a string key this gives rt3, rt2, rt1.
            List<object> keys = Keys(bll.GetList(key, key + " >= " + Literal(k1), key + " desc"), key);
            Assert.AreEqual(3, keys.Count, name);
            Assert.AreEqual(k1, keys[2], name);
            Assert.IsTrue(Comparer.Default.Compare(keys[0], keys[1]) > 0, name);
            int pageCount, counts;
            // Page 2, with two rows per page and descending order, holds only the third row, k1;
            // three rows at two per page round up to 2 pages.
            List<object> page = Keys(bll.GetList(2, 2, key, true, key + " >= " + Literal(k1), out pageCount, out counts), key);
            CollectionAssert.AreEqual(new[] { k1 }, page, name);
            Assert.AreEqual(2, pageCount, name);
            Assert.AreEqual(3, counts, name);

            Assert.IsTrue(bll.Delete((dynamic)k1), name);
            Assert.IsFalse(bll.Exists((dynamic)k1), name);
            // The list is typed by k1's runtime type, such as List<int> or List<string>, so the
            // Delete overload that takes a list of keys binds at run time.
            IList rest = NewList(k1.GetType());
            rest.Add(keys[0]);
            rest.Add(keys[1]);
            bll.Delete((dynamic)rest);
            Assert.AreEqual(before, (int)bll.GetCount(), name);
            Assert.AreEqual(before, (int)bll.GetAllList().Count, name);
        }

        [TestMethod]
        public void PagedListCountsRoundsUpAndOrders()
        {
            var bll = new BLL.KuanShi();
            int pageCount, counts;
            // Seven rows at three per page round up to 3 pages; page 1 descending is 7, 6, 5, page
            // 2 ascending is 4, 5, 6, page 3 is only 7, and page 4 is empty.
            CollectionAssert.AreEqual(new object[] { 7, 6, 5 }, Keys(bll.GetList(3, 1, "ID", true, "ID <= 7", out pageCount, out counts), "ID"));
            Assert.AreEqual(3, pageCount);
            Assert.AreEqual(7, counts);
            CollectionAssert.AreEqual(new object[] { 4, 5, 6 }, Keys(bll.GetList(3, 2, "ID", false, "ID <= 7", out pageCount, out counts), "ID"));
            CollectionAssert.AreEqual(new object[] { 7 }, Keys(bll.GetList(3, 3, "ID", false, "ID <= 7", out pageCount, out counts), "ID"));
            Assert.AreEqual(0, bll.GetList(3, 4, "ID", false, "ID <= 7", out pageCount, out counts).Count);
            // With a null order column the counts still come back: seven rows at seven per page
            // make exactly 1 page, and a filter matching nothing gives 0 pages and 0 rows.
            bll.GetList(7, 1, null, false, "ID <= 7", out pageCount, out counts);
            Assert.AreEqual(1, pageCount);
            bll.GetList(7, 1, null, false, "ID > 1000000", out pageCount, out counts);
            Assert.AreEqual(0, pageCount);
            Assert.AreEqual(0, counts);
        }

        [TestMethod]
        public void UsersAreKeyedByTheirStringUid()
        {
            var bll = new BLL.Users();
            // The quote has to survive Add, Exists, GetModel and Delete; the hand-written where
            // clause doubles it, as SQL requires.
            Assert.AreEqual("o'neil", bll.Add(new Model.Users { Uid = "o'neil" }));
            Assert.IsTrue(bll.Exists("o'neil"));
            Assert.IsFalse(bll.Exists("O'NEIL2"));
            Assert.AreEqual("o'neil", bll.GetModel("o'neil").Uid);
            Assert.AreEqual("o'neil", bll.GetList(null, "Uid = 'o''neil'", null)[0].Uid);
            Assert.IsTrue(bll.Delete("o'neil"));
            Assert.IsFalse(bll.Exists("o'neil"));
        }

        [TestMethod]
        public void MissingKeyIsReportedNotChanged()
        {
            var caiWu = new BLL.CaiWu();
            int before = caiWu.GetCount();
            // The key 999999 must be absent from the seed data.
            Assert.IsFalse(caiWu.Update(new Model.CaiWu { Id = 999999 }));
            Assert.IsFalse(caiWu.Delete(999999));
            Assert.IsFalse(caiWu.Exists(999999));
            Assert.IsNull(caiWu.GetModel(999999));
            Assert.AreEqual(before, caiWu.GetCount());
            var users = new BLL.Users();
            Assert.IsFalse(users.Update(new Model.Users { Uid = "nobody" }));
            Assert.IsFalse(users.Delete("nobody"));
            Assert.IsFalse(users.Exists("nobody"));
            Assert.IsNull(users.GetModel("nobody"));
        }

        private static object NewModel(Type type, string key, string uid)
        {
            object model = Activator.CreateInstance(type);
            // Only a string key is filled in; any other key keeps its default, and the test then
            // relies on the key that Add returns.
            if (type.GetProperty(key).PropertyType == typeof(string))
                type.GetProperty(key).SetValue(model, uid, null);
            return model;
        }

        private static IList NewList(Type itemType)
        {
            // A List<T> of the model type lets the list overloads of Add and Update bind through
            // dynamic dispatch.
            return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
        }

        private static object KeyOf(object model, string key)
        {
            return model.GetType().GetProperty(key).GetValue(model, null);
        }

        private static List<object> Keys(IEnumerable models, string key)
        {
            var keys = new List<object>();
            foreach (object model in models)
                keys.Add(KeyOf(model, key));
            return keys;
        }

        private static string Literal(object value)
        {
            // rt1 becomes 'rt1', while a number such as 42 stays 42.
            return value is string ? "'" + value + "'" : value.ToString();
        }
    }
}
