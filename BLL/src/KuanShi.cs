/*
 * Connects callers working with Model.KuanShi objects to a DAL.KuanShi instance keyed by int ID.
 * Single-record methods return the data layer's result unchanged; list forms repeat the call per
 * element; counting and listing convert results to an int and a typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类KuanShi 的摘要说明。
	/// </summary>
	public class KuanShi
	{
		/// <summary>
		/// One data-layer instance per business object.
		/// </summary>
		private readonly DAL.KuanShi dal=new DAL.KuanShi();
		public KuanShi()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.KuanShi model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Adds in list order and discards each returned int; an empty list makes no call.
        /// </summary>
        public void Add(List<Model.KuanShi> l)
        {
            foreach (Model.KuanShi model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.KuanShi model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.KuanShi> l)
        {
            foreach (Model.KuanShi model in l)
            {
                dal.Update(model);
            }
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			return dal.Delete(ID);
		}
        public void Delete(List<int>l)
        {
            foreach (int  ID in l)
            {
                dal.Delete(ID);
            }
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			return dal.Exists(ID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.KuanShi GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// The count arrives as the first cell of the first row of the first table and is
			// converted with Convert.ToInt32.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.KuanShi> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.KuanShi>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.KuanShi> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.KuanShi>;
		}
		#endregion  成员方法
        /// <summary>
        /// Passes null for selection, filter and order; the result may be null if the as cast in
        /// GetList fails.
        /// </summary>
        public List<Model.KuanShi> GetAllList()
		{  return GetList(null, null, null); }
	}
}
