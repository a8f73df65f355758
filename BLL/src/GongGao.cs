/*
 * Passes Model.GongGao data to and from a DAL.GongGao instance. The methods delegate to that
 * instance; the list overloads add a loop and the counting and listing methods add a conversion.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类GongGao 的摘要说明。
	/// </summary>
	public class GongGao
	{
		private readonly DAL.GongGao dal=new DAL.GongGao();
		public GongGao()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.GongGao model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Adds the models one at a time and ignores the returned ints, so whatever the data layer
        /// returns for each insert is lost.
        /// </summary>
        public void Add(List<Model.GongGao> l)
        {
            foreach (Model.GongGao model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.GongGao model)
		{
			return dal.Update(model);
		}
        public void Update(List<Model.GongGao> l)
        {
            foreach (Model.GongGao model in l)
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
        /// Duplicates in the list produce repeated dal.Delete calls; a null list throws before any
        /// call.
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
		public Model.GongGao GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Throws if the count(*) result has no row, since Rows[0] is read directly.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.GongGao> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.GongGao>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.GongGao> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.GongGao>;
		}
		#endregion  成员方法
        /// <summary>
        /// Same as calling GetList with null selection, filter and order.
        /// </summary>
        public List<Model.GongGao> GetAllList()
		{  return GetList(null, null, null); }
	}
}
