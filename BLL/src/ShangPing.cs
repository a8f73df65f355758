/*
 * Forwards Model.ShangPing records to a DAL.ShangPing instance keyed by int ID. Single-record
 * calls pass through with their results; the list overloads loop without returning anything;
 * GetCount and GetList turn the data layer's output into an int or typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类ShangPing 的摘要说明。
	/// </summary>
	public class ShangPing
	{
		/// <summary>
		/// Each business object owns its own readonly data-layer instance.
		/// </summary>
		private readonly DAL.ShangPing dal=new DAL.ShangPing();
		public ShangPing()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.ShangPing model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.ShangPing> l)
        {
            foreach (Model.ShangPing model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ShangPing model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.ShangPing> l)
        {
            foreach (Model.ShangPing model in l)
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
        /// <summary>
        /// Deletes ids in list order; duplicate ids cause repeated calls and the bool results are
        /// dropped.
        /// </summary>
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
		public Model.ShangPing GetModel(int ID)
		{
			
			return dal.GetModel(ID);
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
        public List<Model.ShangPing> GetList(string strWhat, string strWhere, string strOrderby)
		{
            // If the data layer returns null or a different type, the as cast gives null rather
            // than throwing.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.ShangPing>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.ShangPing> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // Paging arguments go to the data layer unchanged, and it sets both out values.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.ShangPing>;
		}
		#endregion  成员方法
        public List<Model.ShangPing> GetAllList()
		{  return GetList(null, null, null); }
	}
}
