/*
 * Forwards Model.DingDanP records to a DAL.DingDanP instance, keyed by int id. Single calls pass
 * through with their results; list overloads call once per element and return nothing; GetCount
 * and the GetList overloads shape the data layer's output for callers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类DingDanP 的摘要说明。
	/// </summary>
	public class DingDanP
	{
		/// <summary>
		/// Built with the object and never replaced, since the field is readonly.
		/// </summary>
		private readonly DAL.DingDanP dal=new DAL.DingDanP();
		public DingDanP()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.DingDanP model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.DingDanP> l)
        {
            foreach (Model.DingDanP model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.DingDanP model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// Calls dal.Update per model in list order; the bool results are dropped, so callers learn
        /// nothing of individual failures.
        /// </summary>
        public void Update(List<Model.DingDanP> l)
        {
            foreach (Model.DingDanP model in l)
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
		public Model.DingDanP GetModel(int id)
		{
			
			return dal.GetModel(id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Takes the first cell of the first row of the first table from the count(*) query and
			// converts it to int.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.DingDanP> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.DingDanP>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.DingDanP> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // Both out values come from the data layer untouched; a list of another type comes
            // back as null through the as cast.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.DingDanP>;
		}
		#endregion  成员方法
        public List<Model.DingDanP> GetAllList()
		{  return GetList(null, null, null); }
	}
}
