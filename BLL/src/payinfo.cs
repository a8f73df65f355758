/*
 * Forwards Model.payinfo records to a DAL.payinfo instance keyed by int id. Single calls pass
 * results through; list overloads loop over them and return nothing; the query methods return a
 * count or typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类payinfo 的摘要说明。
	/// </summary>
	public class payinfo
	{
		private readonly DAL.payinfo dal=new DAL.payinfo();
		public payinfo()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.payinfo model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Adds in list order and drops each returned int; if dal.Add throws, the rest of the list
        /// is skipped and earlier adds are not undone.
        /// </summary>
        public void Add(List<Model.payinfo> l)
        {
            foreach (Model.payinfo model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.payinfo model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.payinfo> l)
        {
            foreach (Model.payinfo model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int id)
		{
			
			return dal.Delete(id);
		}
        /// <summary>
        /// An empty list makes no calls; duplicate ids reach dal.Delete more than once.
        /// </summary>
        public void Delete(List<int>l)
        {
            foreach (int  id in l)
            {
                dal.Delete(id);
            }
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.payinfo GetModel(int id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// The count is the first cell of the first table's first row, converted with
			// Convert.ToInt32.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.payinfo> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.payinfo>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.payinfo> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // The data layer sets pageCount and Counts; a result of another type becomes null
            // through the as cast.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.payinfo>;
		}
		#endregion  成员方法
        public List<Model.payinfo> GetAllList()
		{  return GetList(null, null, null); }
	}
}
