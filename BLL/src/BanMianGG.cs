/*
 * Passes Model.BanMianGG records between callers and a DAL.BanMianGG instance without changing
 * them. Each single-record method returns whatever the data layer returns, while the list
 * overloads loop over the single calls and return nothing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类BanMianGG 的摘要说明。
	/// </summary>
	public class BanMianGG
	{
		/// <summary>
		/// Readonly, so one data-layer instance serves this object for its whole lifetime.
		/// </summary>
		private readonly DAL.BanMianGG dal=new DAL.BanMianGG();
		public BanMianGG()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.BanMianGG model)
		{
			return dal.Add(model);
		}
        public void Add(List<Model.BanMianGG> l)
        {
            foreach (Model.BanMianGG model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.BanMianGG model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// Runs dal.Update per element and ignores each bool, so an update that returns false goes
        /// unreported; a null list throws on the foreach.
        /// </summary>
        public void Update(List<Model.BanMianGG> l)
        {
            foreach (Model.BanMianGG model in l)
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
		public Model.BanMianGG GetModel(int ID)
		{
			
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			// Passes count(*) as the selection with null filter and order, then converts the
			// single returned cell to int.
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.BanMianGG> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.BanMianGG>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.BanMianGG> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            // pageCount and Counts are filled by the data layer and passed back unchanged; the as
            // cast gives null if the result is not a List<Model.BanMianGG>.
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.BanMianGG>;
		}
		#endregion  成员方法
        public List<Model.BanMianGG> GetAllList()
		{  return GetList(null, null, null); }
	}
}
