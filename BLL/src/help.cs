/*
 * Forwards Model.help records to a DAL.help instance. Single calls return the data layer's
 * results; list overloads repeat them per element; GetCount and GetList convert the data layer's
 * output into an int and typed lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类help 的摘要说明。
	/// </summary>
	public class help
	{
		/// <summary>
		/// Readonly, created with the object; all methods use it.
		/// </summary>
		private readonly DAL.help dal=new DAL.help();
		public help()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.help model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.help> l)
        {
            foreach (Model.help model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.help model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// Updates in list order and ignores each bool, with no transaction opened here.
        /// </summary>
        public void Update(List<Model.help> l)
        {
            foreach (Model.help model in l)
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
		public Model.help GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Expects a table with at least one row from the count(*) query; the first cell
			// becomes the int count.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.help> GetList(string strWhat, string strWhere, string strOrderby)
		{
            // The as cast returns null when the data layer's result is not a List<Model.help>.
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.help>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.help> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.help>;
		}
		#endregion  成员方法
        /// <summary>
        /// Passes null for all three arguments, so how selection, filtering and ordering are
        /// handled is left to the data layer.
        /// </summary>
        public List<Model.help> GetAllList()
		{  return GetList(null, null, null); }
	}
}
