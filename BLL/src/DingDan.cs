/*
 * Forwards Model.DingDan operations to a DAL.DingDan instance. Single-record calls return the data
 * layer's result as is, list overloads repeat them per element and discard results, and the query
 * methods turn the data layer's output into a count or a typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类DingDan 的摘要说明。
	/// </summary>
	public class DingDan
	{
		private readonly DAL.DingDan dal=new DAL.DingDan();
		public DingDan()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.DingDan model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// No transaction is opened here, so if one dal.Add throws partway through, the models
        /// before it are not rolled back by this method and the rest are skipped.
        /// </summary>
        public void Add(List<Model.DingDan> l)
        {
            foreach (Model.DingDan model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.DingDan model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.DingDan> l)
        {
            foreach (Model.DingDan model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Id)
		{
			
			return dal.Delete(Id);
		}
        public void Delete(List<int>l)
        {
            foreach (int  Id in l)
            {
                dal.Delete(Id);
            }
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id)
		{
			return dal.Exists(Id);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.DingDan GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Expects the count(*) query to yield at least one table with one row; the first cell
			// is converted to int.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.DingDan> GetList(string strWhat, string strWhere, string strOrderby)
		{
            // A null result or one of another type becomes null through the as cast instead of
            // throwing.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.DingDan>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.DingDan> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.DingDan>;
		}
		#endregion  成员方法
        public List<Model.DingDan> GetAllList()
		{  return GetList(null, null, null); }
	}
}
