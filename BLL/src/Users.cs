/*
 * Forwards Model.Users records to a DAL.Users instance, keyed by a string Uid rather than an int.
 * Add returns the data layer's string result; other single calls return its bool or model; list
 * overloads loop and return nothing; GetCount and GetList shape the data layer's output.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类Users 的摘要说明。
	/// </summary>
	public class Users
	{
		private readonly DAL.Users dal=new DAL.Users();
		public Users()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string  Add(Model.Users model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Adds in list order and discards each returned string; a null list throws on the foreach.
        /// </summary>
        public void Add(List<Model.Users> l)
        {
            foreach (Model.Users model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Users model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.Users> l)
        {
            foreach (Model.Users model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string Uid)
		{
			
			return dal.Delete(Uid);
		}
        /// <summary>
        /// Uids are passed to dal.Delete as given, one call per element, including duplicates.
        /// </summary>
        public void Delete(List<string>l)
        {
            foreach (string  Uid in l)
            {
                dal.Delete(Uid);
            }
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Uid)
		{
			return dal.Exists(Uid);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Users GetModel(string Uid)
		{
			
			return dal.GetModel(Uid);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// The first cell of the first row of the count(*) result is converted to int; no row
			// means an exception.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.Users> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.Users>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.Users> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.Users>;
		}
		#endregion  成员方法
        public List<Model.Users> GetAllList()
		{  return GetList(null, null, null); }
	}
}
