/*
 * Passes Model.NoteBook records between callers and a DAL.NoteBook instance. Single operations
 * return the data layer's answer; list overloads loop and discard answers; GetCount reads a
 * count(*) DataSet and the GetList overloads cast the data layer's lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model;
namespace BLL
{
	/// <summary>
	/// 业务逻辑类NoteBook 的摘要说明。
	/// </summary>
	public class NoteBook
	{
		private readonly DAL.NoteBook dal=new DAL.NoteBook();
		public NoteBook()
		{}
		#region  基本方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Model.NoteBook model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// Adds one model per call in list order; returned ints are dropped, and an exception stops
        /// the loop with earlier adds not undone.
        /// </summary>
        public void Add(List<Model.NoteBook> l)
        {
            foreach (Model.NoteBook model in l)
            {
                dal.Add(model);
            }
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.NoteBook model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// Same looping pattern for updates: no transaction here, and a false result from
        /// dal.Update is not reported.
        /// </summary>
        public void Update(List<Model.NoteBook> l)
        {
            foreach (Model.NoteBook model in l)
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
		public Model.NoteBook GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到记录数
		/// </summary>
		public int GetCount()
		{
			DataSet ds = dal.GetDataSet("count(*)", null, null);
			// Requires the count(*) query to return a row; the first cell is converted to int.
			return System.Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.NoteBook> GetList(string strWhat, string strWhere, string strOrderby)
		{
            return dal.GetList(strWhat, strWhere, strOrderby) as List<Model.NoteBook>;
		}
		/// <summary>
		///  获得数据列表并分页
		/// </summary>
        public List<Model.NoteBook> GetList(int pageSize, int pageIndex, string fldSort, bool Sort, string strCondition, out int pageCount, out int Counts)
		{
            return dal.GetList(pageSize, pageIndex, fldSort, Sort, strCondition, out pageCount, out Counts) as List<Model.NoteBook>;
		}
		#endregion  成员方法
        /// <summary>
        /// Null selection, filter and order are passed on for the data layer to interpret.
        /// </summary>
        public List<Model.NoteBook> GetAllList()
		{  return GetList(null, null, null); }
	}
}
