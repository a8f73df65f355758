/*
 * Wraps a DAL.CaiWu instance so callers work with Model.CaiWu objects and typed lists. Add,
 * Update, Delete, Exists and GetModel forward one call; their list forms repeat it per element;
 * GetCount and GetList convert the data layer's DataSet or list results.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类CaiWu 的摘要说明。
	/// </summary>
	public class CaiWu
	{
		/// <summary>
		/// Each CaiWu business object owns a separate data-layer instance.
		/// </summary>
		private readonly DAL.CaiWu dal=new DAL.CaiWu();
		public CaiWu()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.CaiWu model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.CaiWu> l)
        {
            foreach (Model.CaiWu model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.CaiWu model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.CaiWu> l)
        {
            foreach (Model.CaiWu model in l)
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
        /// <summary>
        /// Deletes ids one at a time in list order, ignoring each returned bool; duplicate ids are
        /// passed to dal.Delete again, and an empty list makes no calls.
        /// </summary>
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
		public Model.CaiWu GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Convert.ToInt32 accepts the boxed count whatever numeric type the provider returns;
			// a result with no row throws an index exception.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.CaiWu> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.CaiWu>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.CaiWu> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.CaiWu>;
		}
		#endregion  成员方法
        /// <summary>
        /// Delegates with all three arguments null, leaving what no selection, filter or order
        /// means to the data layer.
        /// </summary>
        public List<Model.CaiWu> GetAllList()
		{  return GetList(null, null, null); }
	}
}
