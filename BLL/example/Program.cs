/*
 * Builds a fresh SQLite database from Shop.sql, then drives every BLL table class through the same
 * sequence of calls and prints each result. Main sets the static connection string that
 * SqliteProviderFactory reads for each connection, then runs the whole script as one command. Run
 * calls everything through dynamic, so each overload (one model or a list, int or string key) is
 * chosen from the runtime types of the arguments. NewList and the casts to dynamic give those
 * arguments their real types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Galrofen.Common;

namespace BllExample
{
    // Each of the 14 shop classes through BLL -> DAL -> Galrofen.Data factory -> SQLite.
    // Usage: mono BllExample.exe [database file] (default: shop-example.db beside the program, made anew).
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string file = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shop-example.db"));
            if (File.Exists(file))
                File.Delete(file);
            // This must be set before the next line, because the factory reads the static string
            // each time it creates a connection.
            AbstractDatabase.ConnectionString = "Data Source=" + file;
            using (IDbConnection conn = new DAL.SqliteProviderFactory().CreateConnection())
            {
                conn.Open();
                IDbCommand cmd = conn.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Shop.sql"));
                cmd.ExecuteNonQuery();
            }
            Console.WriteLine("database " + file + ": tables created from Shop.sql");

            Run(new BLL.Accounts_Users(), "UserID");
            Run(new BLL.BanMianGG(), "ID");
            Run(new BLL.CaiWu(), "Id");
            Run(new BLL.DingDan(), "Id");
            Run(new BLL.DingDanP(), "id");
            Run(new BLL.GongGao(), "Id");
            Run(new BLL.JiBie(), "Id");
            Run(new BLL.KuanShi(), "ID");
            Run(new BLL.LastView(), "ID");
            Run(new BLL.NoteBook(), "Id");
            Run(new BLL.ShangPing(), "ID");
            Run(new BLL.Users(), "Uid");
            Run(new BLL.help(), "Id");
            Run(new BLL.payinfo(), "id");
        }

        private static void Run(dynamic bll, string key)
        {
            // The model type is found by giving the Model class the BLL class's simple name, in
            // the assembly named BLL.
            Type modelType = Type.GetType("Model." + bll.GetType().Name + ", BLL");
            Console.WriteLine("== " + modelType.Name + " (key " + key + ")");

            // The cast keeps the model's runtime type so the single-model Add is chosen. first
            // receives the returned key: the new row number for int keys, or "ann" for Users.
            object first = bll.Add((dynamic)NewModel(modelType, key, "ann"));
            Console.WriteLine("  Add -> " + first);
            dynamic more = NewList(modelType);
            foreach (string name in new[] { "bob", "cat", "dan", "eve" })
                more.Add((dynamic)NewModel(modelType, key, name));
            bll.Add(more);
            Console.WriteLine("  Add(List of " + more.Count + ")");

            dynamic model = bll.GetModel((dynamic)first);
            Console.WriteLine("  GetModel(" + first + ")." + key + " = " + KeyOf(model, key));
            Console.WriteLine("  Update -> " + bll.Update(model));
            Console.WriteLine("  Exists(" + first + ") -> " + bll.Exists((dynamic)first));
            Console.WriteLine("  GetCount -> " + bll.GetCount());

            // Literal quotes a string key, so Users gets Uid > 'ann', and text comparison keeps
            // bob through eve. An int key gives a plain number, for example ID > 1.
            string where = key + " > " + Literal(first), order = key + " desc";
            Console.WriteLine("  GetList(where " + where + ", order by " + order + ") -> " + Keys(bll.GetList((string)null, where, order), key));
            int pageCount, counts;
            // ShopTable's paging skips (3 - 1) * 2 = 4 rows in key order, so five rows leave one,
            // and pageCount is (5 + 2 - 1) / 2 = 3.
            dynamic page = bll.GetList(2, 3, key, false, (string)null, out pageCount, out counts);
            Console.WriteLine("  GetList(page 3, size 2, by " + key + ") -> " + Keys(page, key) + ", pages " + pageCount + ", rows " + counts);

            Console.WriteLine("  Delete(" + first + ") -> " + bll.Delete((dynamic)first));
            // The list's element type is the key's runtime type (int or string), which the list
            // form of Delete must match.
            dynamic gone = NewList(first.GetType());
            // Only the key column is selected, in key order, so rest[0] and rest[1] are the two
            // smallest keys left. The four rows remaining after deleting first supply them.
            List<object> rest = KeyList(bll.GetList(key, null, key), key);
            gone.Add((dynamic)rest[0]);
            gone.Add((dynamic)rest[1]);
            bll.Delete(gone);
            Console.WriteLine("  Delete(List " + rest[0] + ", " + rest[1] + ")");
            Console.WriteLine("  GetCount -> " + bll.GetCount() + ", GetAllList -> " + Keys(bll.GetAllList(), key));
        }

        // an int-keyed model gets its key from the database; Users gets its Uid here
        private static object NewModel(Type modelType, string key, string name)
        {
            object model = Activator.CreateInstance(modelType);
            if (modelType.GetProperty(key).PropertyType == typeof(string))
                modelType.GetProperty(key).SetValue(model, name, null);
            return model;
        }

        private static IList NewList(Type itemType)
        {
            // The list has the exact runtime type rather than List<object>, so dynamic calls can
            // bind to parameters typed by model or key.
            return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
        }

        private static object KeyOf(object model, string key)
        {
            return model == null ? null : model.GetType().GetProperty(key).GetValue(model, null);
        }

        private static List<object> KeyList(IEnumerable models, string key)
        {
            List<object> keys = new List<object>();
            foreach (object model in models)
                keys.Add(KeyOf(model, key));
            return keys;
        }

        private static string Keys(IEnumerable models, string key)
        {
            return "[" + string.Join(", ", KeyList(models, key)) + "]";
        }

        private static string Literal(object value)
        {
            // Single quotes inside a string are doubled to form an SQL literal, so o'k becomes
            // 'o''k'. Int keys go in as their ToString text.
            return value is string ? "'" + ((string)value).Replace("'", "''") + "'" : value.ToString();
        }
    }
}
