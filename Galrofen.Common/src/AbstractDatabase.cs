namespace Galrofen.Common
{
	public abstract class AbstractDatabase
	{
		/// <summary>
		/// 数据库连接字符串
		/// </summary>
		public static string ConnectionString = "";
		/// <summary>
		/// 构造函数
		/// </summary>
		public AbstractDatabase()
		{
		}
	}
}
