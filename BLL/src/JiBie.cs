/*
 * Forwards Model.JiBie records to a DAL.JiBie instance and returns its results. List overloads
 * loop over the single-record calls, and GetCount and GetList reshape the data layer's output into
 * an int or typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类JiBie 的摘要说明。
	/// </summary>
	public class JiBie
	{
		/// <summary>
		/// Readonly data-layer instance owned by this object; all calls go through it.
		/// </summary>
		private readonly DAL.JiBie dal=new DAL.JiBie();
		public JiBie()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.JiBie model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.JiBie> l)
        {
            foreach (Model.JiBie model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.JiBie model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// Each model is updated in list order; the loop has no error handling, so an exception
        /// stops it after the earlier updates have been sent.
        /// </summary>
        public void Update(List<Model.JiBie> l)
        {
            foreach (Model.JiBie model in l)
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
		public Model.JiBie GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.JiBie> GetList(string strWhat, string strWhere, string strOrderby)
		{
            // The as cast gives null instead of an exception if the data layer's result is not a
            // List<Model.JiBie>.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.JiBie>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.JiBie> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // pageSize, pageIndex, fldSort, Sort and strCondition pass through unchanged, and the
            // data layer fills pageCount and Counts.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.JiBie>;
		}
		#endregion  成员方法
        public List<Model.JiBie> GetAllList()
		{  return GetList(null, null, null); }
	}
}
