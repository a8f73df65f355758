/*
 * Forwards Model.Accounts_Users records to a DAL.Accounts_Users instance and returns its results.
 * Single-record calls pass straight through, list overloads repeat the single call per element,
 * and GetCount and GetList reshape the data layer's output into an int or a typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类Accounts_Users 的摘要说明。
	/// </summary>
	public class Accounts_Users
	{
		/// <summary>
		/// Created once per business object; every method below routes through this instance.
		/// </summary>
		private readonly DAL.Accounts_Users dal=new DAL.Accounts_Users();
		public Accounts_Users()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.Accounts_Users model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Calls dal.Add per element in list order and drops the returned ints; an empty list does
        /// nothing, a null list throws, and an exception stops the loop without undoing earlier
        /// calls.
        /// </summary>
        public void Add(List<Model.Accounts_Users> l)
        {
            foreach (Model.Accounts_Users model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Accounts_Users model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.Accounts_Users> l)
        {
            foreach (Model.Accounts_Users model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int UserID)
		{
			
			return dal.Delete(UserID);
		}
        public void Delete(List<int>l)
        {
            foreach (int  UserID in l)
            {
                dal.Delete(UserID);
            }
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int UserID)
		{
			return dal.Exists(UserID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Accounts_Users GetModel(int UserID)
		{
			
			return dal.GetModel(UserID);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Reads the first cell of the first row of the first table, so a result with no rows
			// throws here.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.Accounts_Users> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.Accounts_Users>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.Accounts_Users> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.Accounts_Users>;
		}
		#endregion  成员方法
        public List<Model.Accounts_Users> GetAllList()
		{  return GetList(null, null, null); }
	}
}
