using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Galrofen.Common;
using Galrofen.Data;

namespace DAL
{
    /// <summary>
    /// Data access shared by the 14 shop tables (schema: Shop.sql). The table is named as the model
    /// class, its key column as the model's key property. An int key is the table's autoincrement
    /// (Add returns the new one); a string key (Users.Uid) comes with the model. strWhat, strWhere,
    /// strOrderby and strCondition are SQL fragments from the caller; the values this class adds
    /// are parameters.
    /// </summary>
    public abstract class ShopTable<TModel, TKey> : AbstractDatabase where TModel : new()
    {
        private static readonly IDbProviderFactory factory = new SqliteProviderFactory();
        private readonly string table = typeof(TModel).Name;
        private readonly string key;
        private readonly PropertyInfo keyProperty;

        protected ShopTable(string key)
        {
            this.key = key;
            keyProperty = typeof(TModel).GetProperty(key);
        }

        /// <summary>增加一条数据, returns its key</summary>
        public TKey Add(TModel model)
        {
            using (IDbConnection conn = Open())
            {
                if (typeof(TKey) != typeof(int))
                {
                    Command(conn, "insert into " + table + " (" + key + ") values (@key)", "@key", KeyOf(model)).ExecuteNonQuery();
                    return KeyOf(model);
                }
                Command(conn, "insert into " + table + " default values").ExecuteNonQuery();
                return (TKey)(object)Convert.ToInt32(Command(conn, "select last_insert_rowid()").ExecuteScalar());
            }
        }

        /// <summary>更新一条数据: the model holds only its key, which is all there is to write</summary>
        public bool Update(TModel model)
        {
            return Execute("update " + table + " set " + key + " = @key where " + key + " = @key", KeyOf(model)) > 0;
        }

        /// <summary>删除一条数据</summary>
        public bool Delete(TKey id)
        {
            return Execute("delete from " + table + " where " + key + " = @key", id) > 0;
        }

        /// <summary>是否存在该记录</summary>
        public bool Exists(TKey id)
        {
            using (IDbConnection conn = Open())
                return Convert.ToInt32(Command(conn, "select count(*) from " + table + " where " + key + " = @key", "@key", id).ExecuteScalar()) > 0;
        }

        /// <summary>得到一个对象实体, null when the key is not there</summary>
        public TModel GetModel(TKey id)
        {
            List<TModel> list = ToList(Fill("select * from " + table + " where " + key + " = @key", "@key", id));
            return list.Count > 0 ? list[0] : default(TModel);
        }

        /// <summary>select strWhat (null: all columns) [where strWhere] [order by strOrderby]</summary>
        public DataSet GetDataSet(string strWhat, string strWhere, string strOrderby)
        {
            return Fill(Select(strWhat, strWhere, strOrderby));
        }

        /// <summary>获得数据列表: the rows of GetDataSet as models (the key is set when strWhat selects it)</summary>
        public List<TModel> GetList(string strWhat, string strWhere, string strOrderby)
        {
            return ToList(GetDataSet(strWhat, strWhere, strOrderby));
        }

        /// <summary>
        /// 获得数据列表并分页: page pageIndex (from 1) of pageSize rows where strCondition, ordered by
        /// fldSort (null: the key), descending when Sort; Counts is the number of matching rows,
        /// pageCount the number of pages (rounded up).
        /// </summary>
        public List<TModel> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
        {
            Counts = Convert.ToInt32(GetDataSet("count(*)", strCondition, null).Tables[0].Rows[0][0]);
            pageCount = (Counts + pageSize - 1) / pageSize;
            string order = (string.IsNullOrEmpty(fldSort) ? key : fldSort) + (Sort ? " desc" : "");
            return ToList(Fill(Select(null, strCondition, order) + " limit @size offset @skip", "@size", pageSize, "@skip", (pageIndex - 1) * pageSize));
        }

        private string Select(string strWhat, string strWhere, string strOrderby)
        {
            return "select " + (string.IsNullOrEmpty(strWhat) ? "*" : strWhat) + " from " + table
                + (string.IsNullOrEmpty(strWhere) ? "" : " where " + strWhere)
                + (string.IsNullOrEmpty(strOrderby) ? "" : " order by " + strOrderby);
        }

        private TKey KeyOf(TModel model)
        {
            return (TKey)keyProperty.GetValue(model, null);
        }

        private List<TModel> ToList(DataSet ds)
        {
            List<TModel> list = new List<TModel>();
            DataTable dt = ds.Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                TModel model = new TModel();
                if (dt.Columns.Contains(key) && row[key] != DBNull.Value)
                    keyProperty.SetValue(model, Convert.ChangeType(row[key], typeof(TKey)), null);
                list.Add(model);
            }
            return list;
        }

        private static IDbConnection Open()
        {
            IDbConnection conn = factory.CreateConnection();
            conn.Open();
            return conn;
        }

        // args: parameter name, value, name, value, ...
        private static IDbCommand Command(IDbConnection conn, string sql, params object[] args)
        {
            IDbCommand cmd = factory.CreateCommand();
            cmd.Connection = conn;
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i += 2)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = (string)args[i];
                p.Value = args[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        private static int Execute(string sql, object id)
        {
            using (IDbConnection conn = Open())
                return Command(conn, sql, "@key", id).ExecuteNonQuery();
        }

        private static DataSet Fill(string sql, params object[] args)
        {
            using (IDbConnection conn = Open())
            {
                IDbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = Command(conn, sql, args);
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }
    }
}
