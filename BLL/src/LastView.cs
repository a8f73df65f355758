/*
 * Forwards Model.LastView records to a DAL.LastView instance. Single-record calls return the data
 * layer's results, list overloads call it once per element and return nothing, and the query
 * methods hand back a count or a typed list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类LastView 的摘要说明。
	/// </summary>
	public class LastView
	{
		/// <summary>
		/// Created with the object; readonly, so never swapped afterwards.
		/// </summary>
		private readonly DAL.LastView dal=new DAL.LastView();
		public LastView()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.LastView model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.LastView> l)
        {
            foreach (Model.LastView model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.LastView model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.LastView> l)
        {
            foreach (Model.LastView model in l)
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
        /// Deletes ids in list order, ignoring each bool; a null list throws, and an exception does
        /// not undo earlier deletions.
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
		public Model.LastView GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Reading Rows[0] directly means an empty count(*) result throws instead of returning
			// 0.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.LastView> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.LastView>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.LastView> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // The as cast yields null for a result of another type; pageCount and Counts are
            // whatever the data layer sets.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.LastView>;
		}
		#endregion  成员方法
        public List<Model.LastView> GetAllList()
		{  return GetList(null, null, null); }
	}
}
